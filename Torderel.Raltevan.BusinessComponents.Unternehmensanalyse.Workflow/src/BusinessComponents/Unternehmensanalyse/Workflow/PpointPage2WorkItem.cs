using System.Data;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.CustomUI;
using DocumentFormat.OpenXml.Packaging;
using Presentation = DocumentFormat.OpenXml.Presentation;

using Torderel.Framework;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.IO;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.WorkItemModel;

using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.OpenXml.Word;
using Torderel.IrwBasis.Kernel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

using Torderel.Irw.BusinessComponents.Branchenberichte.Shared.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    /// <summary>
    /// Wizard page that lists stored documents from DataTableVariables, lets the user delete them
    /// and requires exactly one to be marked as selected before moving on.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PpointPage2WorkItem"), ActionContext("WorkItem")]
    public class PpointPage2WorkItem : ZipHelperBaseWorkItem
    {
        #region Constructor & Dispose

        [InjectionConstructor]
        public PpointPage2WorkItem()
                : base()
        {
        }

        // <summary>
        // Dispose
        // </summary>
        // <param name="disposing"></param>
        // -------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Clean up resources
            if (disposing)
            {
                if (!this.IsDisposed)
                {
                }
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Public Interface

        public ISmartPart SmartPartPage { get; private set; }

        public DataTable DataTableVariables
        {
            private get;
            set;
        }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            this.RunWizardPage();
        }

        protected override void OnTerminated()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage2WorkItem: OnTerminated");
            base.OnTerminated();
        }

        /// <summary>
        /// Passes only when exactly one row has Col_Selected equal to 1. Col_Selected is unboxed as
        /// int, so a null or non-int value in that column throws instead of counting as unselected.
        /// </summary>
        public bool Validate()
        {
            int nSelectedCount = 0;
            if (DataTableVariables != null)
            {
                if (DataTableVariables.Rows.Count > 0)
                {
                    foreach  (DataRow dr in DataTableVariables.Rows)
                    {
                        if ((int) dr["Col_Selected"] == 1)
                        {
                            nSelectedCount++;
                        }
                    }

                    // Two or more selected rows fall through to message 00118. A null or empty
                    // table leaves the count at 0 and shows message 00130.
                    if (nSelectedCount == 1)
                    {
                        return true;
                    }
                }
            }

            // message to user for change rows
            if (nSelectedCount == 0)
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00130", null, "");
            }
            else
            {
                this.EasyMessageShow("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.00118", null, "");
            }

            return false;
        }
        #endregion
        #region Private Methods

        private void RunWizardPage()
        {
            Tracer.Information(TraceCategories.Default, "PpointPage2WorkItem: RunWizardPage");
            if (DataTableVariables != null)
            {
                if (DataTableVariables.Columns.Count > 0)
                {
                    // The table is stored in State only when it has columns, so a table without a
                    // schema never reaches the smart part under this key.
                    this.State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage2Params"] = DataTableVariables;
                }
            }
            // State is filled before the smart part is created, so the part can read its
            // parameters when it starts.
            this.SmartPartPage = this.SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage2SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage2SmartPart", this);
        }

        [ActionTarget("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PowerPointDeleteTheDocs")]
        public void OnDeleteDocs()
        {
            // Deletes through the base helper on the same table the page shows, so the selection
            // the user sees is what gets deleted.
            this.DoDocDeleteAction(DataTableVariables, 0, null);
        }
        #endregion
    }
}
