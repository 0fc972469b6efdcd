using System;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;
using System.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Microsoft.Win32;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Shows the preview of one template and checks, on display or confirmation, whether its stored
    /// settings can be taken over.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivVorlPreviewWorkItem")]
    [ActionContext("WorkItem")]
    public class IndivVorlPreviewWorkItem : AnseBaseWorkItem
    {
        private IIndivHtmlService indivHtmlService;
        private IIndivSettings indivSettings;
        private IWorkspace workspace;
        private ISmartPart indivVorlPreviewSmartPart;
        /// <summary>
        /// Must be set before Run; only values above zero load stored settings.
        /// </summary>
        public int FallId { get; set; }


        [InjectionConstructor]
        public IndivVorlPreviewWorkItem([ServiceDependency] IIndivHtmlService indivService)
        {
            this.indivHtmlService = indivService;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                indivVorlPreviewSmartPart = null;
                indivHtmlService = null;
                indivSettings = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunIndivVorlPreview();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, $"IndivVorlPreviewWorkItem: {"OnTerminated"}");
            base.OnTerminated();
        }

        private void RunIndivVorlPreview()
        {
            Tracer.Information(TraceCategories.Default, $"IndivVorlPreviewWorkItem: {"RunIndivVorlPreview"}");
            workspace = base.CreateSdiWorkspace();
            if (workspace == null)
            {
                return;
            }

            if (this.FallId > 0)
            {
                // Settings are loaded once per run; when none come back, indivSettings stays as it
                // was and the preview is shown without stored settings in State.
                var settingsResult = indivHtmlService.GetVorlageDbEinstellung(FallId, true);
                if (settingsResult != null && settingsResult.Value != null)
                {
                    indivSettings = settingsResult.Value;
                    // The preview smart part, created below, reads the settings from this State
                    // key, so it has to be set first.
                    State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseIndivVorschauHtmlSettings"] = indivSettings;
                }
            }

            indivVorlPreviewSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlPreviewSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivVorlPreviewSmartPart", this);
            base.RegisterTerminatingResponsibleItems(workspace, indivVorlPreviewSmartPart);
            workspace.Show(indivVorlPreviewSmartPart);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVorschauOnOk")]
        public void DoVorschauOnOk()
        {
            Vorschau(true);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IndivAuswVorlageVorschauDisplay")]
        public void DoVorschau()
        {
            Vorschau(false);
        }
        
        /// <summary>
        /// Any browser update closes the preview window, which through the registration above also
        /// ends this work item.
        /// </summary>
        [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IndivAuswSettingBrowserUpdate")]
        public void BrowserUpdate(object sender, EventArgs e)
        {
            if (indivVorlPreviewSmartPart != null)
            {
                // workspace is always set whenever the smart part is set, because the smart part
                // is only created after the workspace null check.
                workspace.Close(indivVorlPreviewSmartPart);
            }
        }

        /// <summary>
        /// Does nothing when no settings were loaded. isonok selects the confirm path: only that
        /// path marks the preview as needed before the message.
        /// </summary>
        private void Vorschau(bool isonok)
        {
            if (indivSettings != null)
            {
                if (!indivHtmlService.CheckVorlagenUebernahme(indivSettings))
                {
                    if (isonok)
                    {
                        indivSettings.VorschauNecassery = true;
                    }
                    // Message 00038 is shown on confirm and 00037 on display, each only when the
                    // service reports that the takeover check failed.
                    EasyMessageShow(isonok ? "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00038" : "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00037", null, "");
                }
            }             
        }
    }
}
