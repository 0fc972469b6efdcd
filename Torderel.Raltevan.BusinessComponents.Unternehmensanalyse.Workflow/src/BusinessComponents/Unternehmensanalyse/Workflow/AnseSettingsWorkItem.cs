using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Menus;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WindowsUI;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ActionModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface;
using Torderel.Irw.Kernel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Builds the analysis settings pages and registers them with the parent settings navigator.
    /// </summary>
    [ActionContext("WorkItem")]
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseSettingsWorkItem")]
    public class AnseSettingsWorkItem : RaltevanWorkItemBase
    {
        /// <summary>
        /// Initializes a new instance of the AnseSettingsWorkItem class.
        /// </summary>
        [InjectionConstructor]
        public AnseSettingsWorkItem()
            : base()
        {
        }

        /// <summary>
        /// Disposes AnseSettingsWorkItem.
        /// </summary>
        /// <param name="disposing">true if deliberate disposing, false if resource scavenging</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
            }
            base.Dispose(disposing);
        }
 
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunAnseSettings();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AnseSettingsWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunAnseSettings()
        {
            Tracer.Information(TraceCategories.Default, "AnseSettingsWorkItem: RunAnseSettings");

            // vertiefung / dataact / bwa
            //   AbcWorkItem
            //   ErfolgWorkItem
            //   AuswDatenWorkItem
            //   BwaWorkItem
            //   DataActWorkItem
            // Knoten
            //   AnseKnotenWorkItem
            //   ChangeProzWorkItem
            //   MeldungenWorkItem

            Torderel.Irw.Kernel.WorkItemBase parentWi = this.Parent as Torderel.Irw.Kernel.WorkItemBase;
            // All pages are looked up under the parent, so nothing is built without a parent of
            // that type.
            if (parentWi == null)
            {
                return;
            }

            // Bit flags: bit 1 enables the balance-sheet pages (Abc, Erfolg), bit 2 enables
            // DataAct. Example: 3 enables both, 2 enables only DataAct. This cast throws if the
            // state entry is missing or not an int.
            int productInfo = (int)this.State["Torderel.Raltevan.ApplicationComponents.Anse.SettingsProgInfo"];

            ISettingsNavigatorWorkItem navigatorWi  = parentWi as ISettingsNavigatorWorkItem;

            AnseKnotenWorkItem    AnseKnotenWi    = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AnseKnotenWorkItem") as AnseKnotenWorkItem;
            WorkItem              ChangeProzWi    = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChangeProzWorkItem");
            MeldungenWorkItem     MeldungenWi     = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MeldungenWorkItem") as MeldungenWorkItem;
            WorkItem              AuswDatenWi     = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AuswDatenWorkItem");
            WorkItem              BwaWi           = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BwaWorkItem");

            // If any required page is missing, the method returns before any page is run or
            // registered, so the navigator never gets a partial set.
            if (navigatorWi == null || AnseKnotenWi == null || ChangeProzWi == null || MeldungenWi == null || AuswDatenWi == null || BwaWi == null)
            {
                return;
            }

            WorkItem              AbcWi           = null;
            WorkItem              ErfolgWi        = null;
            WorkItem              DataActWi       = null;

            if ((productInfo & 1) == 1) // Bilanzanalyse
            {
                AbcWi = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AbcWorkItem");
                ErfolgWi = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ErfolgWorkItem");

                if (AbcWi == null || ErfolgWi == null)
                {
                    return;
                }
            }
            if ((productInfo & 2) == 2) // DataAct
            {
                DataActWi = this.WorkItemManager.GetWorkItem(parentWi, "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DataActWorkItem");

                if (DataActWi == null)
                {
                    return;
                }
            }

            // Must be set before Run, because RunAnseKnoten picks the tree label from this flag.
            AnseKnotenWi.IsVollVersion = ((productInfo & 1) == 1);

            AnseKnotenWi.Run();
            ChangeProzWi.Run();
            MeldungenWi.IsVollVersion = ((productInfo & 1) == 1);
            MeldungenWi.Run();
            // Optional pages are null when their product bit is off, and are skipped here.
            AbcWi?.Run();
            ErfolgWi?.Run();
            AuswDatenWi.Run();
            BwaWi.Run();
            DataActWi?.Run();

            // The order of these Add calls is the order in which the pages are registered with the
            // navigator.
            navigatorWi.AnwendungsSettingsWorkItems.Add(AnseKnotenWi);
            if (DataActWi != null)
            {
                navigatorWi.AnwendungsSettingsWorkItems.Add(DataActWi as IAnwendungsSettingsWorkItem);
            }
            navigatorWi.AnwendungsSettingsWorkItems.Add(AuswDatenWi as IAnwendungsSettingsWorkItem);
            navigatorWi.AnwendungsSettingsWorkItems.Add(BwaWi as IAnwendungsSettingsWorkItem);

            if (ErfolgWi != null)
            {
                navigatorWi.AnwendungsSettingsWorkItems.Add(ErfolgWi as IAnwendungsSettingsWorkItem);
            }
            if (AbcWi != null)
            {
                navigatorWi.AnwendungsSettingsWorkItems.Add(AbcWi as IAnwendungsSettingsWorkItem);
            }

            navigatorWi.AnwendungsSettingsWorkItems.Add(MeldungenWi);
            navigatorWi.AnwendungsSettingsWorkItems.Add(ChangeProzWi as IAnwendungsSettingsWorkItem);
            navigatorWi.ExplicitHelpLinkInfo = "anse32{irw.helpfile.derivat}.chm|anse5050.htm";

            // The parent runs only after every page is registered, so it starts with the complete
            // list.
            parentWi.Run();

        }
    }
}
