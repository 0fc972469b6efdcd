// Stand-in for the vendor's desktop host ("Arbeitsplatz", Torderel.Arbeitsplatz.Core), which is not part
// of this source tree: the entry-point interfaces a program's entry plug-in implements (prerequisites,
// the UI work item it starts with, the validation of its context links) and what they exchange.
namespace Torderel.Arbeitsplatz.Core.PlugIns
{
    using System.Collections.Generic;
    using Torderel.Framework.PresentationModel.SmartParts;

    /// <summary>
    /// Something an entry needs before it can start (e.g. an installed component); the host starts
    /// the entry only when every prerequisite is fulfilled.
    /// </summary>
    public class Prerequisite
    {
        public string Key { get; set; }

        public string Description { get; set; }

        public bool IsFulfilled { get; set; }
    }

    /// <summary>Reports the prerequisites of an entry plug-in.</summary>
    public interface IPrerequisitesEntryPoint
    {
        IList<Prerequisite> GetPrerequisites();
    }

    /// <summary>
    /// The UI work item the host starts for an entry plug-in: initialized with the prerequisites,
    /// then run; afterwards the host asks it for navigation parts and sends it requests and commands.
    /// </summary>
    public interface IUIWorkItemEntryPoint
    {
        void Init(IList<Prerequisite> prerequisites);

        bool IsNaviAvailable(string key);

        ISmartPart GetNaviSmartPart(string key);

        object Request(string requestKey, string objectKey, object[] customParameters);

        void Execute(string command, object[] parameters);
    }
}

namespace Torderel.Arbeitsplatz.Core.PlugInInterfaces
{
    using System.Collections.Generic;
    using Torderel.Arbeitsplatz.Core.Business;

    /// <summary>Whether a context link of an entry is shown and usable.</summary>
    public class ContextEntryValidation
    {
        public bool IsEnabled { get; set; }

        public bool IsVisible { get; set; }
    }

    /// <summary>Decides for the active contexts and the object in view whether the entry's link is shown.</summary>
    public interface IContextEntryValidater
    {
        ContextEntryValidation EntryIsValid(IList<IActiveObjectContext> objectContext, IObjectProvider providedObject);
    }
}

namespace Torderel.Arbeitsplatz.Core.Business
{
    /// <summary>Provides the object the user has in view in the host (e.g. a client).</summary>
    public interface IObjectProvider
    {
        object ProvidedObject { get; }
    }
}
