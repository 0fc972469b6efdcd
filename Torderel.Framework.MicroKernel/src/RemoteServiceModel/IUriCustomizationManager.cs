using System.Collections.Specialized;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
	public interface IUriCustomizationManager
	{
		/// <summary>
		/// Both methods never return null.
		/// </summary>
		[NotNull]
		System.Uri Customize([NotNull] System.Uri requestedUri);

		[NotNull]
		System.Uri StartUri([NotNull] string endpointKey);

		NameValueCollection AdditionalRequestHeader();
	}
}
