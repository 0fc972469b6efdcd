using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.RemoteServiceModel
{
	public interface IProxyCreatorPolicy : IBuilderPolicy
	{
		/// <summary>
		/// Exposes the proxy creator service for builder strategies.
		/// </summary>
		IProxyCreatorService ProxyCreator { get; }
	}
}
