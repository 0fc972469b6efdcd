using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Torderel.Framework.RemoteServiceModel.Datacenter {
	/// <summary>
	/// Owners dispose the manager when finished with it.
	/// </summary>
	public interface IProxySettingsManager : IDisposable {
		void ReloadProxySettings();

		/// <summary>
		/// Use the returned Binding rather than assuming the argument was changed in place.
		/// </summary>
		Binding GetBindingWithProxyServerAddress(Binding binding);

		void AddProxyAuthenticationToClientCredentials(ClientCredentials clientCredentials);

		/// <summary>
		/// Applies the proxy to one request; other HttpWebRequest instances are not affected.
		/// </summary>
		void AddProxySettingsToHttpWebRequest(HttpWebRequest httpWebRequest);

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		IWebProxy GetIWebProxy();
	}
}
