using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.StateModel;
using static Torderel.Ixrenex.VVpro.StateKeys;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation {
    public sealed class ArchivFortschrittsanzeigeController : Controller
    {
		#region Konstruktoren
        /// <summary>
        /// InjectionConstructor marks this constructor for the object builder, which creates the
        /// controller when the view's Controller dependency is not present.
        /// </summary>
        [InjectionConstructor]
        public ArchivFortschrittsanzeigeController()
		{
        }
		#endregion Konstruktoren
    }
}
