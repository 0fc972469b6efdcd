// Namespaces that 037's files import (DataPathManager, SddFacade, DbVersionAccessor) but no folder of the
// source tree holds and nothing in them is used from: each gets an internal marker type so the imports
// resolve.
namespace Torderel.Framework.Core
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torderel.Framework.Platform
{
    internal static class NamespaceMarker
    {
    }
}

namespace Torderel.Framework.MicroKernel.Services
{
    internal static class NamespaceMarker
    {
    }
}
