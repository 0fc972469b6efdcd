using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalHighLevel.Providers
{
    internal interface INormalizeShareInfo
    {
        void Normalize(INetShare shareInfo);
    }
}
