using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;

using Torderel.Framework;
using Torderel.Framework.EventModel;
using Torderel.Framework.Messages;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ResourceDataModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed class BelegDarstellungController : Controller, IDisposable
    {
        [State(StateKeys.BelegDarstellung.Titel)]
        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }

        /// <summary>
        /// InjectionConstructor, übernimmt alle nötigen Dienste des Controllers.
        /// </summary>
        [InjectionConstructor]
        public BelegDarstellungController([ServiceDependency] IResourceDataManager resourceDataManager,
                                          [ServiceDependency] IMessageService messageService,
                                          [ServiceDependency] ITorderelManager torderelManager)
        {
            this.torderelManager = torderelManager;
            this.messageService = messageService;

            dsColNames = new DataSet();

            var dtBeleg = new DataTable("DataTable");

            dtBeleg.Columns.Add("Id");
            // The blank column name is the key LoadVVBelege uses for the validation icon; renaming
            // it here must be matched there, as must every other column title below.
            dtBeleg.Columns.Add(" ").DataType = typeof(Image);
            dtBeleg.Columns.Add("Übermittelt\nam");
            dtBeleg.Columns.Add("Digitaler\nBeleg").DataType = typeof(Image);
            dtBeleg.Columns.Add("mit Antrag\nverknüpft").DataType = typeof(Image);
            dtBeleg.Columns.Add("Belegdatum").DataType = typeof(DateTime);
            dtBeleg.Columns.Add("Belegnummer");
            dtBeleg.Columns.Add("Bemessungsgrundlage\n(Nettobetrag)");
            dtBeleg.Columns.Add("ausgewiesener\nUmsatzsteuerbetrag");
            dtBeleg.Columns.Add("erstattungsfähiger\nVorsteuerbetrag");
            dtBeleg.Columns.Add("erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)");
            dtBeleg.Columns.Add("Erstattungs-\nstaat");
            dtBeleg.Columns.Add("Lieferant");

            dsColNames.Tables.Add(dtBeleg);
            this.resourceDataManager = resourceDataManager;
        }
        #region Attribute
        private IMessageService messageService;
        public DataSet dsColNames;
        private string titel;
        private IResourceDataManager resourceDataManager;
        private ITorderelManager torderelManager;
        private List<IBelegUebersicht> listVVBelege;
        private bool isDisposed;
        #endregion

        #region Methoden
        /// <summary>
        /// Returns true when the tabs may be opened; otherwise shows a modal message and returns
        /// false.
        /// </summary>
        public bool PossibleToOpen(int countTabsToOpen)
        {
            IMaxOpenTabsService maxOpenTabsService = WorkItem.Services.Get<IMaxOpenTabsService>(true);

            if (maxOpenTabsService.PossibleToOpenNumberOfTabs(countTabsToOpen))
            {
                return true;
            }
            else
            {
                // A single tab gets a message without parameters; several tabs get the requested
                // count and the maximum as message arguments.
                if (countTabsToOpen == 1)
                {
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00149");
                }
                else
                {
                    messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00150", new object[] { countTabsToOpen, maxOpenTabsService.GetMaxTabCount() });
                }

                return false;
            }
        }

        [State(StateKeys.GUIAnbindung.BelegUebersicht)]
        public List<IBelegUebersicht> ListVVBelege
        {
            get { return listVVBelege; }
            // Setting the list rebuilds the table immediately, so the list must be complete before
            // it is assigned.
            set
            {
                listVVBelege = value;
                LoadVVBelege();
            }
        }

        private void LoadVVBelege()
        {
            // The table is cleared before refilling, so each assignment of ListVVBelege replaces
            // the rows instead of appending duplicates.
            this.dsColNames.Tables[0].Clear();

            Image imgValidation     = resourceDataManager.Get<Image>("warning");
            Image imgDigitalerBeleg = resourceDataManager.Get<Image>("anhang");
            Image imgMitAntragVerknuepft = resourceDataManager.Get<Image>("anhang");

            // A null list leaves the table empty; UpdateDataBindings can pass null when the new
            // state value is not a List<IBelegUebersicht>.
            if (listVVBelege == null)
            {
                return;
            }

            foreach (IBelegUebersicht beleg in listVVBelege)
            {
                DataRow drHeader = this.dsColNames.Tables[0].NewRow();

                // The Id is written by position, so the "Id" column must stay the first one added
                // in the constructor.
                drHeader[0] = beleg.Id;

                // BelegValidierungErfolgreich is nullable; the warning icon appears only for an
                // explicit false, so a receipt that has not been validated yet (null) shows no
                // icon.
                if (beleg.BelegValidierungErfolgreich != null && beleg.BelegValidierungErfolgreich == false)
                {
                    drHeader[" "] = imgValidation;
                }
                else
                {
                    drHeader[" "] = null;
                }

                if (beleg.DigiBeleg)
                {
                    drHeader["Digitaler\nBeleg"] = imgDigitalerBeleg;
                }
                else
                {
                    drHeader["Digitaler\nBeleg"] = null;
                }

                if (beleg.SentDate.HasValue)
                {
                    drHeader["Übermittelt\nam"] = beleg.SentDate.Value.ToShortDateString() + " " + beleg.SentDate.Value.ToShortTimeString();
                }
                else
                {
                    drHeader["Übermittelt\nam"] = "<offen>";
                }

                if (beleg.Verknuepft)
                {
                    drHeader["mit Antrag\nverknüpft"] = imgMitAntragVerknuepft;
                }
                else
                {
                    drHeader["mit Antrag\nverknüpft"] = null;
                }

                if (beleg.IssuingDate.HasValue)
                {
                    // The short date string is converted back to DateTime by the column, so the
                    // time part is dropped.
                    drHeader["Belegdatum"] = beleg.IssuingDate.Value.ToShortDateString();
                }
                else
                {
                    // Belegdatum is typed DateTime, so a missing date must be DBNull rather than
                    // null or an empty string.
                    drHeader["Belegdatum"] = DBNull.Value;
                }

                drHeader["Belegnummer"] = beleg.ReferenceNumber;

                if (beleg.TaxableAmount.HasValue)
                {
                    // "{0:n}" uses the current culture with two decimals, e.g. 1234.5 becomes
                    // "1.234,50" under a German culture, followed by the currency.
                    drHeader["Bemessungsgrundlage\n(Nettobetrag)"] = string.Format("{0:n}", beleg.TaxableAmount.Value) + " " + beleg.AmountCurrency;
                }
                else
                {
                    drHeader["Bemessungsgrundlage\n(Nettobetrag)"] = "- " + beleg.AmountCurrency;
                }

                if (beleg.VATAmount.HasValue)
                {
                    drHeader["ausgewiesener\nUmsatzsteuerbetrag"] = string.Format("{0:n}", beleg.VATAmount.Value) + " " + beleg.AmountCurrency;
                }
                else
                {
                    drHeader["ausgewiesener\nUmsatzsteuerbetrag"] = "- " + beleg.AmountCurrency;
                }

                if (beleg.DeductibleVATAmount.HasValue)
                {
                    drHeader["erstattungsfähiger\nVorsteuerbetrag"] = string.Format("{0:n}", beleg.DeductibleVATAmount.Value) + " " + beleg.AmountCurrency;
                }
                else
                {
                    drHeader["erstattungsfähiger\nVorsteuerbetrag"] = "- " + beleg.AmountCurrency;
                }

                if (beleg.DeductibleVATAmountAfterProRata.HasValue)
                {
                    drHeader["erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)"] = string.Format("{0:n}", beleg.DeductibleVATAmountAfterProRata.Value) + " " + beleg.AmountCurrency;
                }
                else
                {
                    // Unlike the other amounts, a missing pro-rata amount shows a fixed text
                    // without the currency.
                    drHeader["erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)"] = "<Kein Pro-rata-Satz>";
                }

                drHeader["Erstattungs-\nstaat"] = beleg.Country;

                drHeader["Lieferant"] = beleg.EUSupplier;

                this.dsColNames.Tables[0].Rows.Add(drHeader);
            }           
        }

        [StateChanged(StateKeys.GUIAnbindung.BelegUebersicht, ThreadOption.Foreground)]
        public void UpdateDataBindings(object sender, StateChangedEventArgs e)
        {
            // The state change runs on the foreground thread because the setter rebuilds a table
            // that is bound to the UI.
            ListVVBelege = e.NewValue as List<IBelegUebersicht>;
        }

        internal void SelectedBelegeForDelete(List<int> selectedIds)
        {
            // One sent receipt among the selection is enough to switch to the sent-receipt
            // confirmation.
            bool send = false;

            foreach (int id in selectedIds)
            {
                if (WorkItem.Services.Get<IVVBelegManager>().IsVVBelegSent(id))
                {
                    send = true;
                    break;
                }
            }

            if (send)
            {
                // For sent and unsent receipts alike anything other than Yes cancels, so closing
                // either dialog also aborts.
                if (this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00019") != MessageResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (this.messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00022") != MessageResult.Yes)
                {
                    return;
                }
            }

            // Deletion is not performed here; writing the ids to state hands the request on to
            // whoever observes BelegLoeschen.
            State[StateKeys.GUIAnbindung.BelegLoeschen] = selectedIds;
        }

        internal void ValidateBelege()
        {
            // All listed receipts are validated, not just the selected ones; listVVBelege must
            // have been set first.
            List<int> ids = new List<int>();

            foreach (IBelegUebersicht vvBeleg in listVVBelege)
            {
                ids.Add(vvBeleg.Id);
            }

            // Unlike delete and copy, this request is written to the WorkItem's state rather than
            // the controller's own State.
            WorkItem.State[StateKeys.Beleg.DoMultiBelegValidation] = ids;
        }

        internal void SelectedBelegeForCopy(List<int> selectedIds)
        {
            State[StateKeys.GUIAnbindung.BelegCopy] = selectedIds;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.isDisposed)
            {
                if (disposing)
                {
                    DisposeDataSets();
                }
            }
            // Set after the check so repeated Dispose calls do nothing further.
            this.isDisposed = true;
        }

        private void DisposeDataSets()
        {
            if (this.dsColNames != null)
            {
                this.dsColNames.Dispose();
            }
        }
        #endregion
    }
}
