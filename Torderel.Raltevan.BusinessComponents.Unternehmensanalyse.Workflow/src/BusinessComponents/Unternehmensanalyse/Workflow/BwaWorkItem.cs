using System;
using System.Collections.Generic;

using Torderel.Framework;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.IrwBasis.Kernel.Resources;
using Torderel.Raltevan.Kernel.Resources;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem für die BWA-Einstellungen (Konstruktor-Injektion + Run-Methode)
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BwaWorkItem")]
    [ActionContext("WorkItem")]
    public class BwaWorkItem : AnseBaseWorkItem,
        IAnwendungsSettingsWorkItem,
        IViewSelectQueryable
    {
        /// <summary>
        /// The copy is published through State, which is presumably what the view edits;
        /// bwaSettings keeps the loaded state that SomethingChanged compares against.
        /// </summary>
        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();
        private ISmartPart bwaSmartPart;
        private readonly IAnseSettingsService settingsService;
        private readonly IIrwBwaService irwBwaService;
        private IBwaStammdaten bwaSettings;
        private IBwaStammdaten bwaStammdatenCopy;
        /// <summary>
        /// Set when a refresh changed the combo box contents while the selection stayed the same, a
        /// change the selection comparison alone would miss. Cleared only by Commit.
        /// </summary>
        private bool specialsettingchanged;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="settings">Einstellungsservice</param>
        /// <param name="irwBwa">Service zum Lesen der BWA-Stammdaten</param>
        [InjectionConstructor]
        public BwaWorkItem([ServiceDependency] IAnseSettingsService settings, [ServiceDependency] IIrwBwaService irwBwa)
        {
            this.settingsService = settings;
            this.irwBwaService = irwBwa;
            // Async run makes the framework call OnRunStartedAsync and OnRunCompletedAsync, which
            // load the settings after the SmartPart is created.
            SupportsAsyncRun = true;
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
                bwaSettings = null;
                bwaStammdatenCopy = null;
                bwaSmartPart = null;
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
            RunBwa();
        }

        /// <summary>
        /// Ausführung NACH dem Aufruf der OnRunStarted und im
        /// Hintergrund.
        /// </summary>
        protected override void OnRunStartedAsync()
        {
            base.OnRunStartedAsync();
            RunAsyncSingleReports();
        }

        /// <summary>
        /// Ausführung NACH dem Abschluss der OnRunStartedAsync.
        /// </summary>
        protected override void OnRunCompletedAsync()
        {
            base.OnRunCompletedAsync();
            RunAsyncCompletedSingleReports();
        }

        /// <summary>
        /// Ausführung NACH dem Terminieren des WorkItems
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "BwaWorkItem: OnTerminated");
            base.OnTerminated();
        }
        #endregion

        #region Ausführung
        /// <summary>
        /// Ausführung des WorkItems für die BWA-Einstellungen
        /// </summary>
        private void RunBwa()
        {
            Tracer.Information(TraceCategories.Default, "BwaWorkItem: RunBwa");
            // SmartPart für die Anzeige der BWA-Einstellungen
            bwaSmartPart = SmartPartManager.AddNewSmartPart(
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BwaSmartPart",
                "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BwaSmartPart", this);

            SelectableSmartPart = bwaSmartPart;
            // Daten für die Auswahl gemeinsam verwalteter Ansichten
            viewSelectData.Add(new ViewSelectData
            {
                InputType = ViewSelectInputType.Ack,
                SmartPart = bwaSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstBwaHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "ansebwasettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstBwaTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 2
            });
        }
        #endregion

        #region Ausführung im Hintergrund
        /// <summary>
        /// Lesen der Einstellungen im Hintergrund
        /// </summary>
        private void RunAsyncSingleReports()
        {
            if (settingsService != null)
            {
                // Runs in the background; a null result or value leaves bwaSettings null, and
                // every later step then treats the page as unloaded.
                RaltevanServiceResultValueBase<IBwaStammdaten> inputResult = settingsService.GetBwaEinst();
                if (inputResult != null && inputResult.Value != null)
                {
                    bwaSettings = inputResult.Value;
                }
            }
        }

        /// <summary>
        /// Kopie der gelesenen Einstellungen anlegen und im State ablegen
        /// </summary>
        private void RunAsyncCompletedSingleReports()
        {
            if (bwaSettings != null)
            {
                // A clone rather than the loaded object goes into State, so edits through State
                // leave bwaSettings as the baseline. If no settings were read, State gets no entry
                // and the page has nothing to edit.
                bwaStammdatenCopy = bwaSettings.Clone();
                base.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsBwa"] = bwaStammdatenCopy;
            }
        }
        #endregion

        #region IAnwendungsSettingsWorkItem Members
        /// <summary>
        /// Änderungen in den Einstellungen sichern/abspeichern
        /// </summary>
        public void Commit()
        {
            // Einstellungen wurden verändert und sollen abgespeichert werden
            if (SomethingChanged() && settingsService != null && bwaSettings != null && bwaStammdatenCopy != null)
            {
                // BWA-Einstellungen speichern und übernehmen
                settingsService.SetBwaEinst(bwaStammdatenCopy);
                // After saving, the loaded baseline is brought level with the copy field by field,
                // so that SomethingChanged reports false until the next edit.
                bwaSettings.RadioSelectedIndex = bwaStammdatenCopy.RadioSelectedIndex;
                bwaSettings.CheckBoxSelection = bwaStammdatenCopy.CheckBoxSelection;
                bwaSettings.TextBoxText = bwaStammdatenCopy.TextBoxText;
                bwaSettings.ComboBoxBwa01Selection = bwaStammdatenCopy.ComboBoxBwa01Selection;
                bwaSettings.ComboBoxBwa04Selection = bwaStammdatenCopy.ComboBoxBwa04Selection;
                bwaSettings.ComboBoxBwa07Selection = bwaStammdatenCopy.ComboBoxBwa07Selection;
                bwaSettings.ComboBoxManuellSelection = bwaStammdatenCopy.ComboBoxManuellSelection;

                // Sonderregelung zurücksetzen (alle Änderungen sind jetzt gespeichert)
                specialsettingchanged = false;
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

        #region ActionTarget - Übergabe des BWA-Settings-Button im SmartPart an dieses WorkItem

        /// <summary>
        /// BWA-Stammdaten einlesen und anzeigen - ActionTarget-Übergabe
        /// </summary>
        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwBwaStammdatenActualize")]
        public void ReadBwaDaten()
        {
            if (irwBwaService != null && bwaSettings != null && bwaStammdatenCopy != null)
            {
                RaltevanServiceResultValueBase<IBwaStammdaten> inputResult = irwBwaService.GetBwaStammdaten(bwaStammdatenCopy);
                if (inputResult != null && inputResult.Value != null)
                {
                    IBwaStammdaten irwBwaStammdatenCopy = inputResult.Value;
                    bool complycomboboxcontentbwabisequal = irwBwaStammdatenCopy.BwaStammdatenActComboContentIsEqual(bwaStammdatenCopy);
                    // bwaSettings was checked above, so this path runs only after the background
                    // read has succeeded.
                    if (!complycomboboxcontentbwabisequal && bwaSettings.BwaStammdatenSelectedIsEqual(bwaStammdatenCopy.BwaStammdatenSelected))
                    {
                        // Sonderregelung: Inhalt geändert bei unveränderter Auswahl
                        specialsettingchanged = true;
                    }
                    // Inhalte nur bei Änderung übernehmen
                    if (!complycomboboxcontentbwabisequal)
                    {
                        // Content is copied into the existing copy rather than replacing it, so
                        // the object held in State stays the same reference.
                        bwaStammdatenCopy.CopyBwaContent(irwBwaStammdatenCopy);
                    }
                }
            }
        }
        #endregion
        #region Interface private members

        /// <summary>
        /// Wird verwendet, um festzustellen, ob sich die Einstellungen gegenüber dem Anfangszustand geändert haben.
        /// </summary>
        /// <returns>true, wenn sie sich geändert haben, sonst false.</returns>
        private bool SomethingChanged()
        {
            // Without both objects nothing was loaded, so there is nothing to compare and no
            // change is reported.
            if (bwaSettings == null || bwaStammdatenCopy == null)
            {
                return false;
            }
            if (specialsettingchanged)
            {
                // Sonderregelung: Inhalt wurde bei unveränderter Auswahl geändert
                return true;
            }
            // Only the selection is compared; content changes count only through the
            // specialsettingchanged flag.
            return !bwaSettings.BwaStammdatenSelectedIsEqual(bwaStammdatenCopy.BwaStammdatenSelected);
        }
        #endregion
    }
}
