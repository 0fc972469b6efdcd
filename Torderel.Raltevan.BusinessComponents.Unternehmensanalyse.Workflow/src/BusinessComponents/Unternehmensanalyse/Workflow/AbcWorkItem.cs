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
    /// WorkItem für die Einstellungen der ABC-Kennzahlen (Konstruktor-Injektion + Run-Methode)
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.AbcWorkItem")]
    [ActionContext("WorkItem")]
    public class AbcWorkItem : AnseBaseWorkItem,
                               IAnwendungsSettingsWorkItem,
                               IViewSelectQueryable
    {
        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();
        private IAnseSettingsService settingsService;
        private IList<decimal> abcdatasettings;
        private readonly IList<decimal> settingsCopy = new List<decimal>();
        private ISmartPart abcSmartPart;

        /// <summary>
        /// Konstruktor</summary>
        /// <param name="settings">Der Einstellungsservice</param>
        [InjectionConstructor]
        public AbcWorkItem([ServiceDependency] IAnseSettingsService settings)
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
                // Only cleared, because the field is readonly.
                settingsCopy.Clear();
                if (abcdatasettings != null)
                {
                    abcdatasettings.Clear();
                    abcdatasettings = null;
                }
                settingsService = null;
                abcSmartPart = null;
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
            RunAbc();
        }

        /// <summary>
        /// Ausführung NACH dem Terminieren des WorkItems
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "AbcWorkItem: OnTerminated");
            base.OnTerminated();
        }
        #endregion

        #region Ausführung
        /// <summary>
        /// Ausführung des WorkItems für die ABC-Kennzahlen
        /// </summary>
        private void RunAbc()
        {
            Tracer.Information(TraceCategories.Default, "AbcWorkItem: RunAbc");
            // The copy is emptied before filling so it never grows past three entries on a
            // repeated run.
            settingsCopy.Clear();
            // Einstellungsdaten der ABC-Kennzahlen lesen
            if (settingsService != null)
            {
                RaltevanServiceResultValueBase<IList<decimal>> inputResult = settingsService.GetKbAbcEinst();
                // Only a list of exactly 3 values is accepted; any other length leaves
                // abcdatasettings null, so nothing counts as changed.
                if (inputResult != null && inputResult.Value != null && inputResult.Value.Count == 3)
                {
                    abcdatasettings = inputResult.Value;
                    foreach (decimal setting in inputResult.Value)
                    {
                        settingsCopy.Add(setting);
                    }
                }
            }
            else
            {
                // Standardwerte
                for (int i = 0; i < 3; i++)
                {
                    // Without a service, three values of 10.0 are shown, but with no baseline they
                    // are never saved.
                    settingsCopy.Add(10.0m);
                }
            }
            // The shared readonly list instance goes into State, so the view's edits are the
            // values Commit passes to the service.
            base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsKbAbc"] = settingsCopy;
            // SmartPart für die Anzeige der Einstellungen der ABC-Kennzahlen
            abcSmartPart = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AbcSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AbcSmartPart", this);

            SelectableSmartPart = abcSmartPart;
            // Daten für die Auswahl gemeinsam verwalteter Ansichten
            viewSelectData.Add(new ViewSelectData
            {
                InputType = ViewSelectInputType.Ack,
                SmartPart = abcSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbAbcHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "anseabcsettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstKbAbcTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 4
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
            if (SomethingChanged() && settingsService != null && abcdatasettings != null)
            {
                // ABC-Kennzahlen
                settingsService.SetKbAbcEinst(settingsCopy);
                // Copying the saved values back into the loaded list makes it the new baseline for
                // SomethingChanged.
                for (int i = 0; i < abcdatasettings.Count; i++)
                {
                    abcdatasettings[i] = settingsCopy[i];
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
            // A null baseline or a length mismatch is treated as no change, which also keeps the
            // index loop in Commit in range.
            if (abcdatasettings == null || abcdatasettings.Count != settingsCopy.Count)
            {
                return false;
            }
            for (int i = 0; i < abcdatasettings.Count; i++)
            {
                if (abcdatasettings[i] != settingsCopy[i])
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

    }
}
