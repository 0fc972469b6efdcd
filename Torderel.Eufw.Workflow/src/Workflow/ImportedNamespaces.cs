// Namespaces the work items import (resources of the framework and of the currency interface, the setup interface)
// whose content is not part of these sources; nothing of them is used, the declarations only let the imports stand.
namespace Torderel.Framework.Interface.Resources
{
}

namespace Torderel.Eufw.Interface.Resources
{
}

namespace Torderel.Eufw.Interface.Setup.V1
{
}
