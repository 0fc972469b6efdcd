#region Usings

using System;
using System.Collections.Generic;
using System.Data;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;

#endregion

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// WorkItem Page8
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage8WorkItem")]
    [ActionContext("WorkItem")]
    public class RatRepPage8WorkItem : RaltevanWorkItemBase
    {

        #region constructor
        /// <summary>
        /// Default-Contructor used for Injection
        /// </summary>
        [InjectionConstructor]
        public RatRepPage8WorkItem()
        {
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!IsDisposed)
                {
                    SmartPartPage = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region public Properties
        /// <summary>
        /// Wizard SmartPart Page8
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }

        /// <summary>
        /// Die DataSetVariables für das Rating.
        /// </summary>
        public DataSet DataSetVariables { private get; set; }

        #endregion
        #region DataMembers

        /// <summary>
        /// Both events are published to descendant work items, so the page view's subscribers
        /// handle them.
        /// </summary>
        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CheckRatRepBrowsingInput", PublicationScope.Descendants)]
        public event EventHandler BrowserRefresh;

        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.CheckRatRepBrowsingInputForCancelSave", PublicationScope.Descendants)]
        public event EventHandler BrowserCheckOnCancel;
        #endregion

        #region public functions

        /// <summary>
        /// CheckBrowser auf gültige Eingabe
        /// </summary>
        public bool CheckBrowser()
        {
            EventHandler borderRegainfocusHandler = BrowserRefresh;
            // The list starts with one empty entry so that subscribers can overwrite data[0] with
            // an error text.
            var data = new List<string> {""};
            borderRegainfocusHandler?.Invoke(this, new DataEventArgs<IList<string>>(data));
            // The input is valid when there are no subscribers or when data[0] is still empty; an
            // emptied list also counts as valid.
            return (string.IsNullOrEmpty(data.Count > 0 ? data[0] : ""));
        }

        /// <summary>
        /// Browser-Eingabe löschen
        /// </summary>
        public void BrowserOnCancel()
        {
            // With no subscribers this call does nothing.
            BrowserCheckOnCancel?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region private functions

        /// <summary>
        /// Called when the work item is started.(after the smart parts are activated and bound)
        /// </summary>
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            RunWizardPage();
        }

        /// <summary>
        /// The work item is about to be terminated.
        /// </summary>
        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage8WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Führt die WizardPage aus
        /// </summary>
        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "RatRepPage8WorkItem: RunWizardPage");
            //für den Wizard merken
            if (DataSetVariables != null && DataSetVariables.Tables.Count > 4)
            {
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage8Params"] = DataSetVariables;
            }

            //WizardPage anzeigen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage8SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage8SmartPart", this);
        }

        #endregion
    }
}
