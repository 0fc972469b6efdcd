using System;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Framework.PresentationModel.SmartParts;
using System.Data;
using Torderel.Raltevan.BusinessComponents.Office.FilesConverter;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.ActionModel;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow
{
    [WorkItem("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.RatRepPage9WorkItem")]
    [ActionContext("WorkItem")]
   public  class RatRepPage9WorkItem:RaltevanWorkItemBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		[InjectionConstructor]
		public RatRepPage9WorkItem()
		{
		}
		/// <summary>
		/// Freigabe: unverwaltete Ressourcen, Ereignisse.
		/// </summary>
		/// <param name="disposing">
		/// Bei der Implementierung des Frameworks wird der Parameter auf 'false' gesetzt, falls sich die Methode im Garbage Collector-Thread befindet. In diesem Fall dürfen nur Features freigegeben werden, auf die sich nicht auch bereits der Garbage Collector bezog.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			//- Freigabe von Referenzen zum Smart Part.
			if (disposing && !this.IsDisposed)
			{
				// The page reference is dropped only on an explicit dispose, and only once.
				SmartPartPage = null;
			}
			//- diverse Freigabemethoden aufrufen
			base.Dispose(disposing);
		}



        [EventPublication("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatingreportNameErrorprovider", PublicationScope.Descendants)]
        public event EventHandler RatingreportNameErrorprovider;
        /// <summary>
        /// Die smart part der aktuellen Seite des Wizards
        /// </summary>
        public ISmartPart SmartPartPage { get; private set; }
        /// <summary>
        /// Berkommt die DataTable mit den Variablen mitgegeben, die für den Excelerzeuger gebraucht werden
        /// </summary>
        public DataTable DataTableVariables { private get; set; }

        /// <summary>
        /// Result codes: -1 when the data set has fewer than three tables, table 2 has no first
        /// row, or any table is null; 1 when the new report name is empty; 2 when the name is
        /// already used in table 0; 0 when it is free.
        /// </summary>
        public int Validate(DataSet datasetWizard)
        {
            if (datasetWizard != null && datasetWizard.Tables.Count > 2)
            {
                if (datasetWizard.Tables[2] != null && datasetWizard.Tables[2].Rows.Count > 0)
                {
                    // Table 0 lists the existing names and table 2 holds the wizard input; both
                    // are needed, so three tables must exist.
                    DataTable table2 = datasetWizard.Tables[0];
                    DataTable table3 = datasetWizard.Tables[2];
                    if (table2 != null && table3 != null && table3.Rows.Count > 0)
                    {
                        DataRow row = table3.Rows[0];
                        if(row != null)
                        {
                            // Column 13 of the first row of table 2 holds the name entered for the
                            // new rating report; a non-string value yields null and counts as
                            // empty.
                            string stringNameRatingreport = row[13] as string;

                            if (!string.IsNullOrEmpty(stringNameRatingreport))
                            {
                                if (table2.Rows.Count > 0)
                                {
                                    foreach (DataRow rowTable2 in table2.Rows)
                                    {
                                        if(rowTable2 != null)
                                        {
                                            string stringName = rowTable2[0] as string;
                                            // The name is compared with column 0 of every row in
                                            // table 0, ignoring case, so "Report" and "REPORT"
                                            // count as a duplicate.
                                            if (string.Compare(stringNameRatingreport, stringName, StringComparison.OrdinalIgnoreCase) == 0)
                                            {
                                                return 2;
                                            }
                                        }
                                    }
                                }
                                return 0;
                            }
                            else
                            {
                                return 1;
                            }
                        }
                    }

                }
            }
            return -1;
        }
        /// <summary>
        /// Methode um den Errorprovider an der aktuell angezeigten Page angezeigt wird.
        /// </summary>
        public void UpdateErrorProviderOnSmartPart(int whattodo)
        {
            // The whattodo code goes to descendant subscribers as DataEventArgs<int>, so the page
            // can show or clear the name error; nothing happens when no one is subscribed.
            this.RatingreportNameErrorprovider?.Invoke(this, new DataEventArgs<int>(whattodo));
        }
        protected override void  OnRunStarted()
{
	        base.OnRunStarted();	
			// Startup-Routine Wizardpage
			RunWizardPage();
		    
        }
         /// <summary>
        /// Bei Beendigung des aktuellen Work Items diese Methode überschreiben, um verwaltete Ressourcen freizugeben.
        /// </summary>
        protected override void OnTerminated()
		{
			Tracer.Information(TraceCategories.Default, "RatRepPage9WorkItem: OnTerminated");
			base.OnTerminated();
		}
		/// <summary>
		/// Methode zur Definition der Start-Smart Part des Work Items
		/// </summary>
        private  void RunWizardPage()
		{
			Tracer.Information(TraceCategories.Default, "RatRepPage9WorkItem: RunWizardPage");
			// The variables are put into State only when a table with columns was set; otherwise
			// State keeps any earlier value.
			if(DataTableVariables != null && DataTableVariables.Columns.Count > 0)
			{
                // This must happen before the smart part is created, so the page can read the
                // variables when it is built.
                State["Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepWizardPage9Params"] = DataTableVariables;
			}
			// Smart Part für Seite 9 hinzufügen
            SmartPartPage = SmartPartManager.AddNewSmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage9SmartPart", "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage9SmartPart", this);
	    }
	}
}
