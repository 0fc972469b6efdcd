using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Menus;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.WindowsUI;
using Torderel.Framework.ActionModel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;
using Torderel.Raltevan.BusinessComponents.Basisdienste.PaketManager.Interface;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Workitem für Ansicht im Unternehmensanalyse Smartpart-Fenster
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChangeProzWorkItem")]
    [ActionContext("WorkItem")]
    public class ChangeProzWorkItem : AnseBaseWorkItem, IAnwendungsSettingsWorkItem, IViewSelectQueryable
    {
        /// <summary>
        /// Settings page for the percentage-change value, placed under "ansesettings" in the tree.
        /// </summary>
        private ISmartPart changeProzSmartPart;

        private readonly IAnseSettingsService settingsService;

        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();

        /// <summary>
        /// Holds at most one value. The list object is shared through State with the smart part,
        /// which edits element 0 in place. For that reason it is readonly and is only cleared,
        /// never replaced.
        /// </summary>
        private readonly IList<int> prozchangeSettings = new List<int>();

        private int settingOriginal = 0;

        [InjectionConstructor]
        public ChangeProzWorkItem([ServiceDependency] IAnseSettingsService settings)
        {
            this.settingsService = settings;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                this.viewSelectData.Clear();
                this.viewSelectData = null;
                this.changeProzSmartPart = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunChangeProz();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "ChangeProzWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunChangeProz()
        {
            Tracer.Information(TraceCategories.Default, "ChangeProzWorkItem: RunChangeProz");

            // Clearing instead of reallocating keeps the instance that is already stored in State.
            this.prozchangeSettings.Clear();

            // read from settings
            if (this.settingsService != null)
            {
                RaltevanServiceResultValueBase<int> settingsListResult = this.settingsService.GetProzChangeValues();
                // If the service or its result is null, the list stays empty and no State entry is
                // written. SomethingChanged then returns false.
                if(settingsListResult != null)
                {
                    // setting set
                    this.prozchangeSettings.Add(settingsListResult.Value);

                    // original value, to detect changes
                    this.settingOriginal = settingsListResult.Value;

                    // The smart part is created after this assignment, so it finds the list
                    // already in State.
                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsProzAend"] = this.prozchangeSettings;
                }
            }
            this.changeProzSmartPart = this.SmartPartManager.AddNewSmartPart(
                     "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ChangeProzSmartPart",
                     "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ChangeProzSmartPart",
                     this);
            this.SelectableSmartPart = this.changeProzSmartPart;

            this.viewSelectData.Add(new ViewSelectData()
            {
                InputType = ViewSelectInputType.Form,
                SmartPart = this.changeProzSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstProzChangeHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "anseprozsettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstProzChangeTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 6
            });
        }


        public void Commit()
        {
            if (!this.SomethingChanged())
            {
                return;
            }

            if (this.settingsService == null || this.prozchangeSettings == null)
            {
                return;
            }

            // Element 0 exists here, because SomethingChanged returned true only with Count > 0.
            this.settingsService.SetProzChangeValues(this.prozchangeSettings[0]);
            // Resetting the baseline makes DataHasChanged false again after a successful save.
            this.settingOriginal = prozchangeSettings[0];
        }

        public bool DataHasChanged
        {
            get
            {
                return this.SomethingChanged();
            }
        }

        public ISmartPart SelectableSmartPart { get; private set; }

        public IEnumerable<ViewSelectData> ViewSelectData
        {
            get
            {
                return this.viewSelectData as IEnumerable<ViewSelectData>;
            }
        }

        /// <summary>
        /// true, wenn eine Daten verändert wurden
        /// </summary>
        /// <returns>True wenn Daten verändert wurden, false sonst.</returns>
        private bool SomethingChanged()
        {
            if (this.settingsService != null)
            {
                // Example: loaded 10, edited to 15, so the values differ and true is returned.
                // Setting it back to 10 returns false.
                if (this.prozchangeSettings.Count > 0 && this.settingOriginal != this.prozchangeSettings[0])
                {
                    return true;
                }
            }

            return false;
        }
    }
}
