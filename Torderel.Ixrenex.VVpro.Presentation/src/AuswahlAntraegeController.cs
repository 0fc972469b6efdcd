using System;
using System.Collections.Generic;

using System.Data;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.EventModel;

using Torderel.Ixrenex.VVpro.Interface.States;




namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller behind the application selection dialog. It fills a single table from the
    /// application list in shared state and writes the ticked ids back to state.
    /// </summary>
    public sealed class AuswahlAntraegeController : Controller, IDisposable
    {
        #region Fields
        private string titel;
      
        /// <summary>
        /// Public because the view binds the grid to this data set directly. The column names
        /// double as grid captions and as keys for the sort comparers and the id lookup, so
        /// renaming one breaks those lookups.
        /// </summary>
        public DataSet dsColNames;

        private List<IAntragUebersicht> listVATRefundApplications;

        #endregion

        #region Properties

        [State("Torderel.Ixrenex.VVpro.StateKeys.AntragDarstellung.Titel")]
        public string Titel
        {
            get { return titel; }
            set
            {
                titel = value;
            }
        }

        private bool isDisposed;
      

        #endregion


        #region Constructors

        /// <summary>
        /// The settings manager argument is not used here. The view fetches its own settings
        /// manager from the work item.
        /// </summary>
        public AuswahlAntraegeController([ServiceDependency]ISettingsManager settingsManager)
        {
            
            dsColNames = new DataSet();
            // Column order matters: LoadVATRefundApplications writes by index 0 to 5, so inserting
            // a column shifts every value.
            DataTable table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Vergütungszeitraum");
            table.Columns.Add("Summe Vergütungsbeträge");
            table.Columns.Add("Erstattungsstaat");
            table.Columns.Add("Antragsart");
            table.Columns.Add("Referenznummer");
            
            dsColNames.Tables.Add(table);

          
        }
        #endregion

        #region public Properties

        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege")]
         public List<IAntragUebersicht> ListVATRefundApplications 
        {
            get { return listVATRefundApplications; }

            // Every assignment, including null, rebuilds the table, so the grid always reflects
            // the last list handed in.
            set
            {
                listVATRefundApplications = value;
                LoadVATRefundApplications();
            }
        }

        #endregion

        #region StateChanged 

        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege", ThreadOption.UserInterface)]
        public void OnDataStateChanged(object sender, StateChangedEventArgs e)
        {
            // A value that is not a List of IAntragUebersicht becomes null here, which leaves the
            // grid empty.
            ListVATRefundApplications = e.NewValue as List<IAntragUebersicht>;

        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds all rows from the list. The table is cleared first so that a reload never
        /// duplicates rows, and a null list yields an empty grid.
        /// </summary>
        private void LoadVATRefundApplications()
        {
            // clear table
            dsColNames.Tables[0].Clear();                           

            if (listVATRefundApplications == null)
                return;
             
            foreach (var itemEntry in listVATRefundApplications)
            {
                       DataRow row = dsColNames.Tables[0].NewRow();
                       row[0] = itemEntry.Id;


                       // A missing start or end shows a placeholder instead of a date, so a
                       // half-open period still gets a readable row.
                       string strrefundperiodstart = itemEntry.RefundPeriodStart.HasValue == true ? itemEntry.RefundPeriodStart.Value.ToShortDateString() : "<nicht ausgewählt>";
                       string strrefundperiodend = itemEntry.RefundPeriodEnd.HasValue == true ? itemEntry.RefundPeriodEnd.Value.ToShortDateString() : "<nicht ausgewählt>";
                       // For example, "01.01.2023 bis 31.03.2023" with a German culture. The text
                       // comes from the current culture's short date format.
                       row[1] = strrefundperiodstart + " bis " + strrefundperiodend;
                       string strsummeverguetung = "";
                       // "{0:n}" gives grouped thousands and two decimals, so 1234.5 becomes
                       // "1.234,50 " under a German culture. A missing amount shows "- ".
                       if (itemEntry.SummeVerguetung.HasValue)
                            strsummeverguetung = string.Format("{0:n}", itemEntry.SummeVerguetung.Value) + " ";
                       else
                            strsummeverguetung = "- ";
                       // The currency is appended after the trailing space, giving "1.234,50 EUR".
                       // The sort comparer for this column has to parse that combined text.
                       if (!string.IsNullOrEmpty(itemEntry.RefundCountryCurrency))
                            strsummeverguetung += itemEntry.RefundCountryCurrency;
                       row[2] = strsummeverguetung;
                       row[3] = itemEntry.RefundCountry;
                       row[4] = itemEntry.Type;
                       row[5] = itemEntry.Referencenumber;
                       dsColNames.Tables[0].Rows.Add(row);
            }
            
        }


        #endregion


        #region Internal Methods

        /// <summary>
        /// Publishing the ids through work item state is what hands them to the package mask.
        /// Callers only pass non-empty lists.
        /// </summary>
        internal void AddApplicationToPackage(List<int> selectedIds)
        {
            WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AntragPaketMaske.AddThisApplicationsToPackage"] = selectedIds;
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set even when disposing is false, so a later Dispose(true) will not free the
        /// data set.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    DisposeDataSets();
                }
            }
            isDisposed = true;
        }

        private void DisposeDataSets()
        {
            if (dsColNames != null) dsColNames.Dispose();

        }

        #endregion


    }



}
