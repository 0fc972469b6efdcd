using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.MicroParts.SettingsDialog;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Controls.SettingsDialog;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Opens the settings dialog used to name the revenue, material, personnel and other objects.
    /// The first page shown depends on the mode in State.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTextePageWorkItem")]
    [ActionContext("WorkItem")]
    public class ObjTextePageWorkItem : AnseBaseWorkItem
    {
        private ISettingsDialogItem optionsHierarchy;

        #region Constructors

        [InjectionConstructor]
        public ObjTextePageWorkItem()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // Optional: Freigabe von Ressourcen (zum Beispiel Subscriptions)
                optionsHierarchy = null;
            }

            base.Dispose(disposing);
        }

        #endregion Constructors

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunObjTextePageTwo();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ObjTextePageWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunObjTextePageTwo()
        {
            Tracer.Information(TraceCategories.Default, "ObjTextePageWorkItem: RunObjTextePageTwo");

            // Direct unboxing cast: a missing or non-int state value throws here.
            int tabenStart = (int)State["Torderel.Raltevan.ApplicationComponents.Anse.ObjTexteInputDlgSetting"];

            ISettingsDialogWorkItem options = WorkItemManager.GetWorkItem<ISettingsDialogWorkItem>(this);

            optionsHierarchy = options.CreateRootItem("ANSE_Objekte_Zuordnen", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.Objektbezeichnungenfestlegen", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"));

            options.MainViewName = "ANSE_Objekte_Zuordnen_Dialog";

            AddOptionNodes(tabenStart);

            OptionsDialogStyleProperties styleProperties = new OptionsDialogStyleProperties
            {
                DialogSize = { Width = 750, Height = 400 },
                MaximumTreeWidth = 200,
                OptionsStyleType = OptionsDialogStyleType.WithImages,
                ShowResetButton = false
            };

            options.StyleProperties = styleProperties;

            options.SettingsKey = "Torderel.Raltevan.Anse.Objekte.Settings";
            // Blocks until the dialog closes. Save and discard arrive through the event
            // subscriptions before Terminate is called.
            options.ShowDialog();

            Terminate();
        }

        [EventSubscription("topic://Torderel.Framework.MicroParts.SettingsDialog.SaveSettings")]
        public void OnSaveSettings(object sender, SettingsDialogEventArgs e)
        {
            // optionsHierarchy is null before the root item exists and after Dispose, so late
            // events are ignored.
            if (optionsHierarchy != null)
            {
                optionsHierarchy.SaveEntries();
            }
        }

        [EventSubscription("topic://Torderel.Framework.MicroParts.SettingsDialog.DiscardSettings")]
        public void OnDiscardSettings(object sender, SettingsDialogEventArgs e)
        {
            if (optionsHierarchy != null)
            {
                optionsHierarchy.DiscardEntries();
            }
        }

        #region Private-Methoden

        /// <summary>
        /// Reihenfolge/Ausrichtung der Reiter per Vorgabe/Grund.
        /// </summary>
        /// <param name="tabenStart"></param>
        private void AddOptionNodes(int tabenStart)
        {
            // Only the order changes. Each mode puts its most relevant page first, and all four
            // pages are always added.
            switch (tabenStart)
            {
                case (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelStart:
                    AddOptionNodeMaterial();
                    AddOptionNodeUmsatz();
                    AddOptionNodePersonal();
                    AddOptionNodeSonstige();
                    break;

                case (int)IrwDataGenutzteEinstellungenEnumeration.IrwDatenHbabelGewinnstart:
                    AddOptionNodePersonal();
                    AddOptionNodeUmsatz();
                    AddOptionNodeMaterial();
                    AddOptionNodeSonstige();
                    break;

                // There is no named constant for 4 here. It puts the "other" page first.
                case 4:
                    AddOptionNodeSonstige();
                    AddOptionNodeUmsatz();
                    AddOptionNodeMaterial();
                    AddOptionNodePersonal();
                    break;

                default:
                    AddOptionNodeUmsatz();
                    AddOptionNodeMaterial();
                    AddOptionNodePersonal();
                    AddOptionNodeSonstige();
                    break;
            }
        }

        private void AddOptionNodeUmsatz()
        {
            // Node keys 1 to 4 are fixed per page, so they do not change with the order of the
            // pages.
            ISettingsDialogItem anseTextUmsatz = optionsHierarchy.AddItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTexteNode1", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.UmsatzObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageOneSmartPart");
            anseTextUmsatz.Description = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.InputUmsatzObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            anseTextUmsatz.ItemImage = GetResourceImage("Torderel.Raltevan.Common.Ms004", "Torderel.Raltevan.SystemComponents.ResourceData");
        }

        private void AddOptionNodeMaterial()
        {
            ISettingsDialogItem anseTextMaterial = optionsHierarchy.AddItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTexteNode2", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.MaterialObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageTwoSmartPart");
            anseTextMaterial.Description = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.InputMaterialObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            anseTextMaterial.ItemImage = GetResourceImage("Torderel.Raltevan.Common.Ms004", "Torderel.Raltevan.SystemComponents.ResourceData");
        }

        private void AddOptionNodePersonal()
        {
            ISettingsDialogItem anseTextPersonal = optionsHierarchy.AddItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTexteNode3", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.PersonalObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageThreeSmartPart");
            anseTextPersonal.Description = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.InputPersonalObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            anseTextPersonal.ItemImage = GetResourceImage("Torderel.Raltevan.Common.Ms004", "Torderel.Raltevan.SystemComponents.ResourceData");
        }

        private void AddOptionNodeSonstige()
        {
            ISettingsDialogItem anseTextSonstige = optionsHierarchy.AddItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ObjTexteNode4", GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.SonstigeObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"), "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ObjTextePageFourSmartPart");
            anseTextSonstige.Description = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.InputSonstigeObjekte", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData");
            anseTextSonstige.ItemImage = GetResourceImage("Torderel.Raltevan.Common.Ms004", "Torderel.Raltevan.SystemComponents.ResourceData");
        }

        #endregion Private-Methoden
    }
}
