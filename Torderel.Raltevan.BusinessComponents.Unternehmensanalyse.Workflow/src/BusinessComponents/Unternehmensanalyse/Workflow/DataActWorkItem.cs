using System;
using System.Collections.Generic;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.ActionModel;
using Torderel.IrwBasis.Kernel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Diagnostics;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Framework.EventModel;
using Torderel.Framework.ServiceModel;
using Torderel.Raltevan.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;

using OP = Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

using Torderel.Framework.ObjectBuilder;


namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{    
    // Dialog AnseDataAct
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.DataActWorkItem")]
    [ActionContext("WorkItem")]
    public class DataActWorkItem : AnseBaseWorkItem, IAnwendungsSettingsWorkItem, IViewSelectQueryable
    {
        // nach dem Init gemerkte original Werte der Radios/Checkbox-Auswahl
        private int settingOriginalRadio = 0;
        private int settingOriginalCheck = 0;
        private readonly OP.IAnseSettingsService settingsService;
        private IList<int> actualSettings;
        private ISmartPart dataactSmartPart;

        [InjectionConstructor]
        public DataActWorkItem([ServiceDependency] OP.IAnseSettingsService settings)
        {
            settingsService = settings;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && !this.IsDisposed)
            {
                this.viewSelectData.Clear();
                this.viewSelectData = null;
                dataactSmartPart = null;
            }
            base.Dispose(disposing);
        }
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunDataAct();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "DataActWorkItem: OnTerminated");
            base.OnTerminated();
        }

        private void RunDataAct()
        {
            Tracer.Information(TraceCategories.Default, "DataActWorkItem: RunDataAct");

            if (settingsService != null)
            {
                RaltevanServiceResultValueBase<IList<int>> result = settingsService.GetActualValues();
                if (result != null)
                {
                    if (result.Value != null)
                    {
                        actualSettings = result.Value;
                        // Index 0 is the radio choice and index 1 the checkbox. A list with fewer
                        // than two entries throws here.
                        settingOriginalRadio = actualSettings[0];
                        settingOriginalCheck = actualSettings[1];
                        this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsActual"] = actualSettings;
                    }
                }
            }

            dataactSmartPart = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DataActSmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.DataActSmartPart", this);
            this.SelectableSmartPart = dataactSmartPart;

            viewSelectData.Add(new ViewSelectData() {
                InputType = ViewSelectInputType.SmartPart,
                SmartPart = dataactSmartPart,
                TaskDescription = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstAktualHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Key = "ansedataactsettings",
                Parent = "ansesettings",
                TreeEntry = GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstAktualTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                Index = 0
            });
        }

        #region IAnwendungsSettingsWorkItem Members
        public void Commit()
        {
            if (!SomethingChanged())
                return;

            if (settingsService == null || actualSettings == null || actualSettings.Count < 2)
                return;
            // Packs both values into one number: tens hold the checkbox, units the radio. For
            // example, check=1 and radio=2 gives 12.
            int newval = actualSettings[1] == 1 ? 10 : 0;
            newval += actualSettings[0];
            settingsService.SetActualValues(newval);
            // The new originals are stored only after the save, so DataHasChanged reports false
            // afterwards.
            this.settingOriginalRadio = actualSettings[0];
            this.settingOriginalCheck = actualSettings[1];
        }
        public Boolean DataHasChanged
        {
            get { return SomethingChanged(); }
        }

        #endregion //IAnwendungsSettingsWorkItem

        #region IViewSelectQueryable Members
        // Verwaltung der angebotenen Dialoge
        public ISmartPart SelectableSmartPart
        {
            get;
            private set;
        }
        List<ViewSelectData> viewSelectData = new List<ViewSelectData>();
        public IEnumerable<ViewSelectData> ViewSelectData
        {
            get { return viewSelectData; }
        }

        #endregion //IViewSelectQueryable Members

        private Boolean SomethingChanged()
        {
            // With no service or too few values, this always reports no change.
            if (settingsService != null && actualSettings != null && actualSettings.Count > 1)
            {
                if (settingOriginalRadio != actualSettings[0] || settingOriginalCheck != actualSettings[1])
                    return true;
            }
            return false;
        }

        [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CheckAnzahlKonten")]
        public void CheckAnzahlKonten(Object sender, EventArgs e)
        {
            int val = 0;
            if (settingsService != null)
                val = settingsService.CheckAccountsCount();
            // A positive count is passed into message 00428; zero or no service shows 00429.
            if (val > 0)
            {
                object[] parameters = new object[] {val};
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00428", parameters);
            }
            else
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00429");
            }
        }
    }
}
