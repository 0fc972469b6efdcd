using System;
using System.Collections.Generic;

using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel.Resources;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem für die Einstellungen zur Selektion der auszuwertenden (Konto)Daten (Konstruktor-Injektion + Run-Methode)
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AuswDatenWorkItem")]
    [ActionContext("WorkItem")]
    public class AuswDatenWorkItem : AnseBaseWorkItem,
                                     IAnwendungsSettingsWorkItem,
                                     IViewSelectQueryable
    {
        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();
        private IAnseSettingsService settingsService;
        private IList<int> auswdatasettings;
        private readonly IList<int> settingsCopy = new List<int>();
        private ISmartPart auswdatenSmartPart;

        /// <summary>
        /// Konstruktor</summary>
        /// <param name="settings">Der Einstellungsservice</param>
        [InjectionConstructor]
        public AuswDatenWorkItem([ServiceDependency] IAnseSettingsService settings)
        {
            this.settingsService = settings;
        }


        #region protected members

        /// <summary>
        /// Ressourcen werden freigegeben.
        /// </summary>
        /// <param name="disposing">True, wenn Ressourcen vom Anwender freigegeben werden.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                viewSelectData.Clear();
                viewSelectData = null;
                // Only the contents are cleared, because the readonly field cannot be set to null.
                settingsCopy.Clear();
                if (auswdatasettings != null)
                {
                    auswdatasettings.Clear();
                    auswdatasettings = null;
                }
                settingsService = null;
                auswdatenSmartPart = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ausführung NACH dem Erstellen des WorkItem und dem Initialisieren der
        /// Smartparts
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunAuswDaten();
        }

        /// <summary>
        /// Ausführung NACH dem Terminieren des WorkItems
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AuswDatenWorkItem: OnTerminated");
            base.OnTerminated();
        }


        #endregion

        #region Ausführung


        /// <summary>
        /// Ausführung des WorkItems für Selektion der (Konto)Daten
        /// </summary>
        private void RunAuswDaten()
        {
            Tracer.Information(TraceCategories.Default, "AuswDatenWorkItem: RunAuswDaten");
            // The copy is cleared first so a repeated run does not append to the values of an
            // earlier one.
            settingsCopy.Clear();
            // Einstellungsdaten der Selektion von (Konto)Daten lesen
            if (settingsService != null)
            {
                RaltevanServiceResultValueBase<IList<int>> inputResult = settingsService.GetAuswDataEinst();
                // Only a list of exactly 8 entries is accepted. Any other length leaves
                // auswdatasettings null and settingsCopy empty, so the page reports no changes and
                // Commit saves nothing.
                if (inputResult != null && inputResult.Value != null && inputResult.Value.Count == 8)
                {
                    auswdatasettings = inputResult.Value;
                    foreach (int setting in inputResult.Value)
                    {
                        settingsCopy.Add(setting);
                    }
                }
            }
            else
            {
                // Standardwerte
                for (int i = 0; i < 8; i++)
                {
                    // Without a service, eight 1s fill the copy, but auswdatasettings stays null,
                    // so these defaults are never reported as changed or saved.
                    settingsCopy.Add(1);
                }
            }
            // The same list instance is put into State and is readonly, so edits made through
            // State are what Commit and SomethingChanged see.
            base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsReportCreate"] = settingsCopy;
            // SmartPart für die Anzeige der Einstellungen zur Selektion der (Konto)Daten
            auswdatenSmartPart = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AuswDatenSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AuswDatenSmartPart", this);

            SelectableSmartPart = auswdatenSmartPart;
            // Daten für die Auswahl gemeinsam verwalteter Ansichten
            viewSelectData.Add(new ViewSelectData
            {
                InputType = ViewSelectInputType.Ack,
                SmartPart = auswdatenSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstReportHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "anseauswdatasettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstReportTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 1
            });
        }

        #endregion

        #region IAnwendungsSettingsWorkItem Members
        /// <summary>
        /// Änderungen in den Einstellungen sichern/abspeichern
        /// </summary>
        public void Commit()
        {
            // Einstellungen wurden verändert und sollen abgespeichert werden
            if (SomethingChanged() && settingsService != null && auswdatasettings != null)
            {
                // Selektion (Konto)Daten
                settingsService.SetAuswDataEinst(settingsCopy);
                // After saving, the loaded list is overwritten element by element, so it becomes
                // the new baseline and DataHasChanged returns false.
                for (int i = 0; i < auswdatasettings.Count; i++)
                {
                    auswdatasettings[i] = settingsCopy[i];
                }
            }
        }

        /// <summary>
        /// True, wenn Einstellungen geändert wurden.
        /// </summary>
        public bool DataHasChanged
        {
            get { return SomethingChanged(); }
        }
        #endregion

        #region IViewSelectQueryable Members

        /// <summary>
        /// Der für die Ansichtsauswahl bereitgestellte SmartPart
        /// </summary>
        public ISmartPart SelectableSmartPart
        {
            get;
            private set;
        }

        /// <summary>
        /// Liefert Daten für Auswahl der gemeinsam verwendeten Ansichten.
        /// </summary>
        public IEnumerable<ViewSelectData> ViewSelectData
        {
            get { return viewSelectData; }
        }
        #endregion


        #region Interface private members

        /// <summary>
        /// Wird verwendet, um festzustellen, ob sich die Einstellungen gegenüber dem Anfangszustand geändert haben.
        /// </summary>
        /// <returns>true, wenn sie sich geändert haben, sonst false.</returns>
        private bool SomethingChanged()
        {
            // A null baseline or a length mismatch counts as unchanged, so Commit never indexes
            // past the end of either list.
            if (auswdatasettings == null || auswdatasettings.Count != settingsCopy.Count)
            {
                return false;
            }
            for (int i = 0; i < auswdatasettings.Count; i++)
            {
                if (auswdatasettings[i] != settingsCopy[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
