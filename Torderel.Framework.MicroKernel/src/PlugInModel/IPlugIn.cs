namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Connect and Disconnect are called to activate a plug-in and to release it.
	/// </summary>
	public interface IPlugIn {
		void Connect();
		void Disconnect();
	}
}
