using Torderel.Framework.ObjectBuilder;

namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// RemoteServices policy object
    /// </summary>
    internal sealed class RemoteServicesPolicy : IBuilderPolicy
    {
    }
}
