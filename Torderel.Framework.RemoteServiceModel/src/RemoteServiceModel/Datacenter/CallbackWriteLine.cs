namespace Torderel.Framework.RemoteServiceModel.Datacenter {
	/// <summary>
	/// Receives one line of test log output, with separate error and bold flags.
	/// </summary>
	public delegate void CallbackWriteLine(string message, bool error, bool bold);
}
