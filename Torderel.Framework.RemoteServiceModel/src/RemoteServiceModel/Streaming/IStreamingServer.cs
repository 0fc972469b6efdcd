namespace Torderel.Framework.RemoteServiceModel.Streaming {
	public interface IStreamingServer {
		/// <summary>
		/// Creates the server side of a pipe named by pipeId, configured by pipeConfiguration.
		/// </summary>
		PipeStream CreatePipe(string pipeId, PipeConfiguration pipeConfiguration);
	}
}
