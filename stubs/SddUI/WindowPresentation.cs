// Stand-in for the client interfaces of the SDD master-data user interface
// (Torderel.Sdd.UI.ClientInterfaces), which is not part of this source tree: the types the VVpro code
// names (the browsing dialog service, its parameters and its event arguments). The working browsing
// stand-in that implements IWindowPresentationService is added beside it.
namespace Torderel.Sdd.UI.ClientInterfaces
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The parameters of a browsing dialog: which browsing (a "BrowsingType://..." URI), extra
    /// parameters by name, and after the dialog the ids the user selected.
    /// </summary>
    public class BrowsingInfo
    {
        public BrowsingInfo()
        {
            this.CustomParameters = new Dictionary<string, object>();
        }

        public string BrowsingType { get; set; }

        public IDictionary<string, object> CustomParameters { get; private set; }

        /// <summary>The selected ids, set by the dialog; null or empty when nothing was selected.</summary>
        public object[] Ids { get; set; }
    }

    /// <summary>
    /// Tells that an editor of the master-data UI changed data.
    /// </summary>
    public class EditorDataActionEventArgs : EventArgs
    {
        public EditorDataActionEventArgs(string action, Guid id)
        {
            this.Action = action;
            this.Id = id;
        }

        public string Action { get; private set; }

        public Guid Id { get; private set; }
    }

    /// <summary>
    /// Shows the windows of the master-data UI.
    /// </summary>
    public interface IWindowPresentationService
    {
        event EventHandler<EditorDataActionEventArgs> EditorDataActionOccurred;

        /// <summary>Shows the browsing dialog; the selection is written back into the parameters.</summary>
        void ShowBrowsing(BrowsingInfo parameters, object owner);
    }
}
