using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.RemoteServiceModel
{
	/// <summary>
	/// Creates service proxies by endpoint key; a null key halts.
	/// </summary>
	public interface IProxyCreatorService
	{
		[ContractAnnotation("endpointKey:null => halt")]
		object CreateProxy([NotNull] string endpointKey);

		/// <summary>
		/// Builds a proxy for realKey from the endpoint named by templateKey, filled in with
		/// templateParameter.
		/// </summary>
		[ContractAnnotation("realKey:null => halt")]
		object CreateProxy([NotNull]string realKey, string templateKey, IDictionary<string,string> templateParameter);

		[ContractAnnotation("endpointKey:null => halt")]
		bool ExistEndpoint([NotNull] string endpointKey);
	}
}
