using System;
using System.Collections.Generic;
using System.Linq;

using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.MicroParts.MessageBoxManagement;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares;

using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Settings page for the four reminder message switches. The UI works on an int copy where 1
    /// means on, 0 off and -1 marks a switch that is unavailable.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MeldungenWorkItem"), ActionContext("WorkItem")]
    public class MeldungenWorkItem : AnseBaseWorkItem, IAnwendungsSettingsWorkItem, IViewSelectQueryable
    {
        public bool IsVollVersion { get; set; }

        #region members

        private ISmartPart meldungenSmartPart = null;
        private IAnseSettingsService settingsService = null;

        private IList<bool> meldungsettings = null;

        /// <summary>
        /// The stored values are used only when exactly this many come back; otherwise the copy
        /// stays empty and nothing can be saved.
        /// </summary>
        private const int CountMeldungsCheckBoxen = 4;

        #endregion

        [InjectionConstructor]
        public MeldungenWorkItem([ServiceDependency] IAnseSettingsService settings)
        {
            this.settingsService = settings;
        }

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if( disposing && !this.IsDisposed )
            {
                this.viewSelectData.Clear();
                this.viewSelectData = null;
                this.settingsCopy.Clear();

                if( this.meldungsettings != null )
                {
                    this.meldungsettings.Clear();
                    this.meldungsettings = null;
                }
                
                this.settingsService = null;
                this.meldungenSmartPart = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region workflow

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunMeldungen();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "MeldungenWorkItem: OnTerminated");

            base.OnTerminated();
        }

        private void RunMeldungen()
        {
            Tracer.Information(TraceCategories.Default, "MeldungenWorkItem: RunMeldungen");

            this.settingsCopy.Clear();
            if( this.settingsService != null )
            {
                var meldungen = this.settingsService.GetMeldungsValues();
                if( ( meldungen != null ) && ( meldungen.Value != null ) && ( meldungen.Value.Count == CountMeldungsCheckBoxen ) )
                {
                    this.meldungsettings = meldungen.Value;

                    foreach( bool meldungsetting in meldungen.Value )
                    {
                        this.settingsCopy.Add(meldungsetting ? 1 : 0);
                    }
                }
            }
            else
            {
                // Without a settings service all four switches start off; meldungsettings stays
                // null, so Commit and SomethingChanged do nothing.
                this.settingsCopy.Add(0);
                this.settingsCopy.Add(0);
                this.settingsCopy.Add(0);
                this.settingsCopy.Add(0);
            }

            // Outside the full version the fourth switch is marked -1; SomethingChanged then sees
            // it as false, so only a stored true there counts as a change.
            if( !this.IsVollVersion && this.settingsCopy.Count > 3 )
            {
                this.settingsCopy[3] = -1;
            }

            this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.AnseSettingsMeldung"] = this.settingsCopy;

            this.meldungenSmartPart = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MeldungenSmartPart",
                                                                            "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MeldungenSmartPart", this);

            this.SelectableSmartPart = this.meldungenSmartPart;
            this.viewSelectData.Add( new ViewSelectData
                                        {
                                            InputType = ViewSelectInputType.Tab,
                                            SmartPart = meldungenSmartPart,
                                            TaskDescription = this.GetResourceText("Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstMeldungenHeadline", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                            Key = "ansemeldungsettings",
                                            Parent = "ansesettings",
                                            TreeEntry = this.GetResourceText( "Torderel.Raltevan.ApplicationComponents.Anse.ExtrasEinstMeldungenTree", "Torderel.Raltevan.ApplicationComponents.Anse.ResourceData"),
                                            Index = 5
                                      } );
        }

         #endregion

        #region methods

        public void Commit()
        {
            // Nothing is written unless a change exists, and only when the original values were
            // loaded.
            if( !this.SomethingChanged() || this.settingsService == null || this.meldungsettings == null )
            {
                return;
            }

            // now fix the output of messages...
            if(base.MessageManager != null)
            {
                // Messages 00087 and 00088 are driven by switches 0 and 1; a switch set to 1
                // passes false here.
                base.MessageManager.SetMessageDisplaySettings("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00087", !( this.settingsCopy[0] == 1 ));
                base.MessageManager.SetMessageDisplaySettings("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00088", !( this.settingsCopy[1] == 1 ));
            }

            IList<bool> meldungsCopy = new List<bool>();
            foreach( int value in this.settingsCopy )
            {
                // Only 1 means on, so -1 is stored as false.
                meldungsCopy.Add(value == 1);
            }

            this.settingsService.SetMeldungsValues(meldungsCopy);

            // The loaded list is updated in place so the next SomethingChanged compares against
            // what was just saved.
            for( int i = 0; i < this.meldungsettings.Count; i++ )
            {
                if(meldungsCopy.Count > i)
                {
                    this.meldungsettings[i] = meldungsCopy[i];
                }
            }
        }

        private bool SomethingChanged()
        {
            if( this.meldungsettings == null || this.meldungsettings.Count != this.settingsCopy.Count )
            {
                return false;
            }

            for( int i = 0; i < this.meldungsettings.Count; i++ )
            {
                // Both branches make the same comparison, so index 3 is compared like every other
                // index.
                if( i == 3 && this.IsVollVersion )
                {
                    if( this.meldungsettings[i] != ( this.settingsCopy[i] == 1 ) )
                    {
                        return true;
                    }
                }
                else if( this.meldungsettings[i] != ( this.settingsCopy[i] == 1 ) )
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        public bool DataHasChanged { get { return this.SomethingChanged(); } }

        public ISmartPart SelectableSmartPart { get; private set; }

        private List<ViewSelectData> viewSelectData = new List<ViewSelectData>();

        public IEnumerable<ViewSelectData> ViewSelectData { get { return this.viewSelectData; } }

        private readonly IList<int> settingsCopy = new List<int>();
    }
}
