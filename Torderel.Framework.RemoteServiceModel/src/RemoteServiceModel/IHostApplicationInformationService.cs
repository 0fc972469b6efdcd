namespace Torderel.Framework.RemoteServiceModel {
	public interface IHostApplicationInformationService {
		/// <summary>
		/// Returns the plug-in category for the given host application key.
		/// </summary>
		string GetPlugInCategory(string hostApplicationKey);
	}
}
