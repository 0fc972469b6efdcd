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
    /// WorkItem für die Einstellungen der Kennzahlen zum Erfolg (Konstruktor-Injektion + Run-Methode)
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ErfolgWorkItem")]
    [ActionContext("WorkItem")]
    public class ErfolgWorkItem : AnseBaseWorkItem,
                                  IAnwendungsSettingsWorkItem,
                                  IViewSelectQueryable
    {
        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();
        private IAnseSettingsService settingsService;
        private IList<decimal> erfolgdatasettings;
        private readonly IList<decimal> settingsCopy = new List<decimal>();
        private ISmartPart erfolgSmartPart;

        /// <summary>
        /// Konstruktor</summary>
        /// <param name="settings">Der Einstellungsservice</param>
        [InjectionConstructor]
        public ErfolgWorkItem([ServiceDependency] IAnseSettingsService settings)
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
                // The readonly copy can only be emptied, not released.
                settingsCopy.Clear();
                if (erfolgdatasettings != null)
                {
                    erfolgdatasettings.Clear();
                    erfolgdatasettings = null;
                }
                settingsService = null;
                erfolgSmartPart = null;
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
            RunErfolg();
        }

        /// <summary>
        /// Ausführung NACH dem Terminieren des WorkItems
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ErfolgWorkItem: OnTerminated");
            base.OnTerminated();
        }
        #endregion

        #region Ausführung

        /// <summary>
        /// Ausführung des WorkItems für die Kennzahlen zum Erfolg
        /// </summary>
        private void RunErfolg()
        {
            Tracer.Information(TraceCategories.Default, "ErfolgWorkItem: RunErfolg");
            // Clearing first keeps the copy at the expected length if the run repeats.
            settingsCopy.Clear();
            // Einstellungsdaten der Kennzahlen zum Erfolg lesen
            if (settingsService != null)
            {
                RaltevanServiceResultValueBase<IList<decimal>> inputResult = settingsService.GetKbErfolgEinst();
                // Only a list of exactly 7 values is accepted; otherwise erfolgdatasettings stays
                // null and the page reports no changes.
                if (inputResult != null && inputResult.Value != null && inputResult.Value.Count == 7)
                {
                    erfolgdatasettings = inputResult.Value;
                    foreach (decimal setting in inputResult.Value)
                    {
                        settingsCopy.Add(setting);
                    }
                }
            }
            else
            {
                // Standardwerte
                for (int i = 0; i < 7; i++)
                {
                    // Without a service, seven values of 5.0 fill the copy, but with no baseline
                    // they are neither reported as changed nor saved.
                    settingsCopy.Add(5.0m);
                }
            }
            // The readonly list itself goes into State, so the view edits the same instance that
            // Commit saves.
            base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsKbErfolg"] = settingsCopy;
            // SmartPart für die Anzeige der Einstellungen der Kennzahlen zum Erfolg
            erfolgSmartPart = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgSmartPart", this);

            SelectableSmartPart = erfolgSmartPart;
            // Daten für die Auswahl gemeinsam verwalteter Ansichten
            viewSelectData.Add(new ViewSelectData
            {
                InputType = ViewSelectInputType.Ack,
                SmartPart = erfolgSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbErfolgHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "anseerfolgsettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbErfolgTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 3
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
            if (SomethingChanged() && settingsService != null && erfolgdatasettings != null)
            {
                // Kennzahlen zum Erfolg
                settingsService.SetKbErfolgEinst(settingsCopy);
                // After the service call the baseline takes the saved values, so a later check
                // compares against what was stored.
                for (int i = 0; i < erfolgdatasettings.Count; i++)
                {
                    erfolgdatasettings[i] = settingsCopy[i];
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
            // Decimal comparison is by value, so 5.0 and 5.00 count as equal. A null baseline or a
            // length mismatch counts as no change.
            if (erfolgdatasettings == null || erfolgdatasettings.Count != settingsCopy.Count)
            {
                return false;
            }
            for (int i = 0; i < erfolgdatasettings.Count; i++)
            {
                if (erfolgdatasettings[i] != settingsCopy[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
