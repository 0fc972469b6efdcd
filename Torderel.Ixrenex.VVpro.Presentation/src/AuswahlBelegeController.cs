using System;
using System.Collections.Generic;
using System.Data;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.StateModel;
using System.Drawing;
using Torderel.Framework.ServiceModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller für die Auswahl von verknüpften EU-Vorsteuervergütungs-Belegen
    /// </summary>
    public sealed class AuswahlBelegeController : Torderel.Framework.PresentationModel.Controller, IDisposable
    {
        #region Fields

        /// <summary>
        /// Das <see cref="DataSet"/> für die Verknüpfungs-Grid
        /// </summary>
        public DataSet dsColNames;

        /// <summary>
        /// Titel der Verknüpfungsliste
        /// </summary>
        private string titel;

        /// <summary>
        /// Manager für EU-Vorsteuervergütungs-Berechnungen
        /// </summary>
        private ICalculationManager calcManager;

        /// <summary>
        /// ResourceDataManager
        /// </summary>
        private IResourceDataManager resourceDataManager;

        /// <summary>
        /// Der DataManager
        /// </summary>
        private IDataManager dataManager;

        /// <summary>
        /// Contains the list of EU-VV Belege to select from
        /// </summary>
        private List<IAuswahlBelege> listVVBelege;

        private bool isDisposed;

        #endregion

        #region Properties

        /// <summary>
        /// Setzt den Titel der Grid
        /// </summary>
        [State("Torderel.Ixrenex.VVpro.StateKeys.AuswahlBelege.Titel")]
        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }

        #endregion

        /// <summary>
        /// Initialisiert eine neue Klasse <see cref="AuswahlBelegeController"/>.
        /// </summary>
        /// <param name="resourceDataManager">Der Ressource-Daten-Manager</param>
        /// <param name="calcManager">Der Berechnungs-Manager</param>
        /// <param name="dataManager">Der Daten-Manager</param>
        public AuswahlBelegeController([ServiceDependency] IResourceDataManager resourceDataManager
            , [ServiceDependency] ICalculationManager calcManager
            , [ServiceDependency] IDataManager dataManager)
        {
            this.calcManager = calcManager;
            this.dataManager = dataManager;
            this.resourceDataManager = resourceDataManager;
            //dsColNames erzeugen
            dsColNames = new DataSet();
            // The table holds one row per receipt; column names double as grid captions, so the
            // line breaks in them are visible header wrapping and every lookup by name elsewhere
            // must use the exact same string.
            DataTable myTable = new DataTable("DataTable");

            myTable.Columns.Add("Id");
            // The blank-named column carries the warning icon shown when a receipt failed
            // validation; renaming it requires changing the assignment in LoadVVBelege too.
            myTable.Columns.Add(" ").DataType = typeof(Image);
            myTable.Columns.Add("Digitaler\nBeleg").DataType = typeof(Image);
            // Typed as DateTime, so the short date string written in LoadVVBelege is parsed back
            // into a date by the DataTable; a null date becomes DBNull.
            myTable.Columns.Add("Belegdatum").DataType = typeof(DateTime);
            myTable.Columns.Add("Belegnummer");
            // Amount columns are untyped strings holding the formatted amount plus currency, e.g.
            // "1.234,50 EUR" under German culture, which is why the view sorts them with a custom
            // comparer.
            myTable.Columns.Add("Bemessungsgrundlage\n(Nettobetrag)");
            myTable.Columns.Add("ausgewiesener\nUmsatzsteuerbetrag");
            myTable.Columns.Add("erstattungsfähiger\nVorsteuerbetrag");
            myTable.Columns.Add("erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)");
            myTable.Columns.Add("Erstattungs-\nstaat");
            myTable.Columns.Add("Lieferant");
            dsColNames.Tables.Add(myTable);
        }

        /// <summary>
        /// Gets or sets the list of EU-VV Belege to select from
        /// </summary>
        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege")]
        public List<IAuswahlBelege> ListVVBelege
        {
            get
            {
                return listVVBelege;
            }
            set
            {
                // Every assignment rebuilds the grid table immediately, so setting the list
                // through state refreshes the dialog without any further call.
                listVVBelege = value;
                LoadVVBelege();
            }
        }


        #region EventSubscriptions

        /// <summary>
        /// Ruft die Liste der EU-VV Belege ab, wenn sich der State ändert
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Torderel.Framework.StateModel.StateChangedEventArgs"/> instance containing the event data.</param>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AuswahlBelege", ThreadOption.UserInterface)]
        public void OnDataStateChanged(object sender, Torderel.Framework.StateModel.StateChangedEventArgs e)
        {
            // A state value of another type turns into null here, and LoadVVBelege then leaves
            // the table empty.
            ListVVBelege = e.NewValue as List<IAuswahlBelege>;
        }

        #endregion EventSubscriptions

        /// <summary>
        /// Lädt die Liste mit EU-VV-Belege zur Auswahl an die GUI.
        /// </summary>
        private void LoadVVBelege()
        {
            // Clearing first keeps rows from earlier lists from accumulating when the state
            // changes more than once.
            dsColNames.Tables[0].Clear();
            if (listVVBelege == null)
                return;
            Image imageMissingData = resourceDataManager.Get<Image>("warning");
            Image imageBelege = resourceDataManager.Get<Image>("anhang");

            // Rows keep the list order; an empty list leaves the table empty so the grid shows its
            // no-data prompt.
            foreach (IAuswahlBelege beleg in listVVBelege)
            {
                DataRow dr = dsColNames.Tables[0].NewRow();
                dr["Id"] = beleg.Id;
                // ToShortDateString uses the current culture, and the DateTime column parses it
                // back with that same culture.
                dr["Belegdatum"] = beleg.IssuingDate.HasValue ? beleg.IssuingDate.Value.ToShortDateString() : (object)DBNull.Value;
                dr["Belegnummer"] = beleg.ReferenceNumber;
                if (beleg.TaxableAmount.HasValue)
                    dr["Bemessungsgrundlage\n(Nettobetrag)"] = string.Format("{0:n}", beleg.TaxableAmount.Value) + " " + beleg.AmountCurrency;
                else
                    dr["Bemessungsgrundlage\n(Nettobetrag)"] = "- " + beleg.AmountCurrency;
                if (beleg.VATAmount.HasValue)
                    dr["ausgewiesener\nUmsatzsteuerbetrag"] = string.Format("{0:n}", beleg.VATAmount.Value) + " " + beleg.AmountCurrency;
                else
                    dr["ausgewiesener\nUmsatzsteuerbetrag"] = "- " + beleg.AmountCurrency;
                if (beleg.DeductibleVATAmount.HasValue)
                    dr["erstattungsfähiger\nVorsteuerbetrag"] = string.Format("{0:n}", beleg.DeductibleVATAmount.Value) + " " + beleg.AmountCurrency;
                else
                    dr["erstattungsfähiger\nVorsteuerbetrag"] = "- " + beleg.AmountCurrency;
                if (beleg.DeductibleVATAmountAfterProRata.HasValue)
                    dr["erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)"] = string.Format("{0:n}", beleg.DeductibleVATAmountAfterProRata.Value) + " " + beleg.AmountCurrency;
                else
                    dr["erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)"] = "<Kein Pro-rata-Satz>";
                dr["Erstattungs-\nstaat"] = beleg.Country;
                if (String.IsNullOrEmpty(beleg.EUSupplier)) dr["Lieferant"] = "<nicht ausgewählt>";
                else dr["Lieferant"] = beleg.EUSupplier;

                // Only an explicit false shows the warning; true leaves the cell empty.
                if (beleg.BelegValidierungErfolgreich == false)
                    dr[" "] = imageMissingData;
                else
                    dr[" "] = null;

                if (beleg.DigiBeleg == true)
                    dr["Digitaler\nBeleg"] = imageBelege;
                else
                    dr["Digitaler\nBeleg"] = null;

                dsColNames.Tables[0].Rows.Add(dr);
            }
        }

        /// <summary>
        /// Fügt die ausgewählten Belege hinzu
        /// </summary>
        /// <param name="selectedIds">Liste mit Ids der auszuwählenden Belege</param>
        internal void AddVVBelegeToApplication(List<int> selectedIds)
        {
            // The view never receives a result; publishing the ids under this state key hands them
            // to whoever subscribes to it.
            WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.AuswahlBelege.AddThisVVBelegeToApplication"] = selectedIds;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!isDisposed)
            {
                if (disposing)
                {
                    // Dispose der managed resources

                    DisposeDataSets();
                }
            }

            // Set after either path so repeated Dispose calls do nothing more.
            isDisposed = true;
        }


        #endregion IDisposable Members

        private void DisposeDataSets()
        {
            if (dsColNames != null) dsColNames.Dispose();
        }
    }
}
