using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller with no members of its own beyond the parameterless constructor, so everything it
    /// does comes from the Controller base class.
    /// </summary>
    public sealed class AngabenZumAntragController : Controller
    {
        /// <summary>
        /// Ctor.
        /// </summary>
        public AngabenZumAntragController()
        {
        }
    }
}
