namespace Torderel.Framework.RemoteServiceModel.Streaming {
	public interface IStreamingClient {
		/// <summary>
		/// Two overloads: the endpoint is given either as a configuration object or as a functional
		/// endpoint key.
		/// </summary>
		PipeStream OpenPipe(StreamingEndpointConfiguration streamingEndpointConfiguration, string pipeId, int openTimeoutMilliseconds);
		PipeStream OpenPipe(string functionalEndpointKey, string pipeId, int openTimeoutMilliseconds);
	}
}
