using System.Collections.Generic;
using System.Windows.Forms; 
using Torderel.Framework.ActionModel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.Windows.Forms;

using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Menus;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WindowsUI;
using Torderel.Framework.WorkItemModel;

using Torderel.Framework.Windows.Controls;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.SettingSections;

using Torderel.Irw.Kernel;
using Torderel.CC.Interfaces;
using Torderel.ConfigDB.Interfaces;
using Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{ 
    /// <summary>
    /// Top-level node of the analysis settings tree. Its view entry has the key "ansesettings",
    /// which the other settings pages use as their Parent.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseKnotenWorkItem")]
    [ActionContext("WorkItem")]
    public class AnseKnotenWorkItem : AnseBaseWorkItem, IAnwendungsSettingsWorkItem, IViewSelectQueryable
    {
        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();

        [InjectionConstructor]
        public AnseKnotenWorkItem()
        {
            // Default is the reduced product. AnseSettingsWorkItem sets this flag before calling
            // Run, and RunAnseKnoten reads it.
            this.IsVollVersion = false;
        }

        public bool IsVollVersion { get; set; }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps a second Dispose call from clearing a list that is
            // already null.
            if (disposing && !this.IsDisposed)
            {
                this.viewSelectData.Clear();
                this.viewSelectData = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunAnseKnoten();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AnseKnotenWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunAnseKnoten()
        {
            Tracer.Information(TraceCategories.Default, "AnseKnotenWorkItem: RunAnseKnoten");

            // The smart part is created once per run. It serves as both the view entry and the
            // selectable part.
            ISmartPart anseKnotenSmartPart = SmartPartManager.AddNewSmartPart(
                     "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseKnotenSmartPart",
                     "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseKnotenSmartPart",
                     this);
 
            // The tree label depends on IsVollVersion, so the flag must be set before Run. Setting
            // it afterwards leaves the label unchanged.
            viewSelectData.Add(new ViewSelectData()
            {
                InputType = ViewSelectInputType.View,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKnotenHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "ansesettings",
                TreeEntry = this.IsVollVersion ? GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgNameUnternehmensanalyse", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData") : GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ProgNameBilanzanalyse", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                QueryableObject = this,
                SmartPart = anseKnotenSmartPart
            });

            SelectableSmartPart = anseKnotenSmartPart;
        }
 
        /// <summary>
        /// This node has no editable data, so there is nothing to commit.
        /// </summary>
        public void Commit()
        {
            // not needed here
        }

        /// <summary>
        /// Gets a value indicating whether this instance's data has changed
        /// </summary>
        public bool DataHasChanged
        {
            get
            {
                // Always false, so the navigator never treats this node as having unsaved changes.
                return false;
            }
        }

        /// <summary>
        /// Gets the currently selected smart part.
        /// </summary>
        public ISmartPart SelectableSmartPart
        {
            get;
            private set;
        }

        public IEnumerable<ViewSelectData> ViewSelectData
        {
            get
            {
                return this.viewSelectData as IEnumerable<ViewSelectData>;
            }
        }
    }
}
