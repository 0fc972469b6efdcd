using Torderel.Framework.PresentationModel;
using Torderel.Ixrenex.VVpro.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The work item of a screen the main work item opens (an application, receipt, package or
    /// overview in a work item of its own): its screen closes it and is found by its smart part key.
    /// </summary>
    public class VVproScreenWorkItem : UIWorkItem, ITrackChangesWorkItem
    {
        /// <summary>The title the screen was opened under.</summary>
        public string Title { get; set; }

        /// <summary>The key of the screen's smart part (set when it is shown).</summary>
        public string SmartPartKey { get; set; }

        /// <summary>The screens keep their changes in their controllers and ask for them there.</summary>
        public bool HasUnsavedChanges() => false;

        public string TabTitle() => this.Title;

        public void ForceClose() => this.Terminate();

        public string GetSmartPartKey() => this.SmartPartKey;

        public bool TryClose()
        {
            if (this.HasUnsavedChanges())
            {
                return false;
            }

            this.ForceClose();
            return true;
        }
    }
}
