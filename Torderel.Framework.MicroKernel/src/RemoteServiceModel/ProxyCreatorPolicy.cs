using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.RemoteServiceModel
{
    public sealed class ProxyCreatorPolicy : IProxyCreatorPolicy, IBuilderPolicy
    {
        private readonly IProxyCreatorService proxyCreator;

        public ProxyCreatorPolicy(IProxyCreatorService proxyCreator)
        {
            // Stored as given with no null check, so a null argument surfaces only later through
            // ProxyCreator.
            this.proxyCreator = proxyCreator;
        }

        public IProxyCreatorService ProxyCreator { get { return proxyCreator; } }
    }
}
