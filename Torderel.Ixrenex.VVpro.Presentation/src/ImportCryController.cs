using System;
using System.Collections.Generic;
using System.Data;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using System.ComponentModel;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Presentation-Controller für den Import von Belegen.
    /// </summary>
    public sealed class ImportCryController : Controller, INotifyPropertyChanged, IDisposable
    {
        #region Dateneigentschaften
        /// <summary>
        /// Ds, das die Namen haelt.
        /// </summary>
        public DataSet dsColNames;

        #endregion

        #region Dienste

        /// <summary>
        /// Die <see cref="IMessageService">Message-Service-Instanz</see>.
        /// </summary>
        private IMessageService messageService;

        /// <summary>
        /// ITorderelManager
        /// </summary>
        private ITorderelManager torderelManager;

        #endregion

        /// <summary>
        /// List mit VVBelegen
        /// </summary>
        private List<IImportCryBelege> listVVBelege;

        #region OnPropertyChange fuer dynamisches Update der GUI

        /// <summary>
        /// PropertyChangeEvent fuer das Update der Datenbindungen.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
        #region Konstruktoren

        /// <summary>
        /// Konstruktor. Erwartet "ServiceDependency"-gekennzeichnete Parameter.
        /// </summary>
        public ImportCryController([ServiceDependency]IMessageService messageService, [ServiceDependency] ITorderelManager torderelManager)
        {
            this.messageService = messageService;
            this.torderelManager = torderelManager;

            // The column captions double as the headers shown in the grid, and the line breaks
            // split long captions over two lines. Rows are filled by position, so the order of
            // these columns must match the indexes used in LoadVVBelege.
            dsColNames = new DataSet();
            DataTable dt = new DataTable("DataTable");
            dt.Columns.Add("Id");
            dt.Columns.Add("Belegdatum").DataType = typeof(DateTime);
            dt.Columns.Add("Belegnummer");
            dt.Columns.Add("Bemessungsgrundlage\n(Nettobetrag)");
            dt.Columns.Add("ausgewiesener\nUmsatzsteuerbetrag");
            dt.Columns.Add("erstattungsfähiger\nVorsteuerbetrag");
            dt.Columns.Add("Staat");
            dt.Columns.Add("Lieferant");
            dsColNames.Tables.Add(dt);
        }
        #endregion

        public List<IImportCryBelege> ListVVBelege
        {
            get { return listVVBelege; }
            // Setting the list rebuilds the table at once, so the list must not be null here.
            set { listVVBelege = value; LoadVVBelege(); }
        }

        /// <summary>
        /// Uebernimmt die importierten Belege aus dem State.
        /// </summary>
        [StateChanged(StateKeys.GUIAnbindung.ImportCryBelege, ThreadOption.UserInterface)]
        public void OnImportCryStateChanged(object sender, StateChangedEventArgs e)
        {
            // The state value is cast directly, so the state key must hold a List of
            // IImportCryBelege.
            ListVVBelege = (List<IImportCryBelege>)e.NewValue;
        }

        private void LoadVVBelege()
        {
            bool hasAny = false;

            // Clearing before refilling keeps rows from an earlier file out of the list when a new
            // import state arrives.
            dsColNames.Tables[0].Clear();
            foreach(var eintrag in listVVBelege)
            {
                DataRow dr = dsColNames.Tables[0].NewRow();
                dr[0] = eintrag.Id;
                // A missing receipt date stays empty instead of failing on Value. Otherwise the
                // date is written as short date text in the current culture.
                dr[1] = (eintrag.IssuingDate == null ? (object)DBNull.Value : eintrag.IssuingDate.Value.ToShortDateString());
                dr[2] = eintrag.ReferenceNumber;
                dr[3] = eintrag.TaxableAmount;
                dr[4] = eintrag.VATAmount;
                dr[5] = eintrag.DeductibleVATAmount;
                dr[6] = eintrag.Country;
                dr[7] = eintrag.LieferantNameFree;
                this.dsColNames.Tables[0].Rows.Add(dr);

                hasAny = true;
            }

            // The header values come from the first receipt only. This assumes all receipts in one
            // file share client, period, country and file name. With an empty list the header
            // keeps the values of the previous file and no binding update is raised.
            if (hasAny)
            {
                Mandantenname = listVVBelege[0].MandantenName;
                Mandantennummer = listVVBelege[0].MandantenNummer;
                Verguetungszeitraum = listVVBelege[0].Verguetungszeitraum;
                Erstattungsstaat = listVVBelege[0].Country;
                Dateiname = listVVBelege[0].Filename;
                UpdateDataBindings();
            }
        }

        public string Mandantenname { get; set; }

        public string Mandantennummer { get; set; }

        public string Erstattungsstaat { get; set; }

        public string Verguetungszeitraum { get; set; }

        public string Dateiname { get; set; }

        internal void SetFilenameCry(string filename)
        {
            State[StateKeys.SetFilenameCry] = filename;
        }

        public void UpdateDataBindings()
        {
            // A single change notification named "Text" prompts the bound controls to refresh. The
            // header properties raise no change events of their own, so this call is what makes
            // new values visible.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Text"));
        }

        internal void SelectedCryBelege(List<int> selectedIds, bool bLieferanten)
        {
            List<IImportCryBelege> listWithChecked = new List<IImportCryBelege>();

            foreach (var eintrag in listVVBelege)
            {                
                    foreach (var id in selectedIds)
                    {                        
                        // Without supplier import, the supplier fields are blanked on the loaded
                        // receipt objects themselves. This happens only for the selected receipts.
                        if(!bLieferanten && eintrag.Id == id)
                        {
                            // lieferanten nicht importieren
                            eintrag.LieferantBuildingIdentifier = "";
                            eintrag.LieferantCity = "";
                            eintrag.LieferantCountry = "";
                            eintrag.LieferantNameFree = "";
                            eintrag.LieferantPostCode = "";
                            eintrag.LieferantStreet = "";
                            eintrag.LieferantVATIdentification = "";
                        }
                        

                        // An entry is added once for each matching id, so selectedIds decides both
                        // which receipts are passed on and in what order. Order follows
                        // listVVBelege, not the selection.
                        if (eintrag.Id == id)
                            listWithChecked.Add(eintrag);
                    }                
            }
            // Writing the state key passes the selection on to the import. It is written even when
            // nothing matched, so an empty list is also handed on.
            State[StateKeys.SelectedCryBelege] = listWithChecked;
        }

        [StateChanged(StateKeys.BelegeImportiertJaNein, ThreadOption.UserInterface)]
        public void ShowImportDoneMessage(object sender, StateChangedEventArgs e)
        {
            bool status = (bool)e.NewValue;

            // The done message is shown only for a true status. A false status shows nothing.
            if (status)
                messageService.ShowModal(torderelManager.IRWPlugInModeEnabled, "EVV00003");
        }

        #region "IDisposable Support"

        /// <summary>
        /// WegwerfenVariable zur Erkennung von
        /// Mehrfachaufruf
        /// </summary>
        private bool isDisposed = false;

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        public void Dispose()
        {
            //setze disposing auf True, da Dispose() durch einen "Disposing"-Aufruf erfolgt ist!
            this.Dispose(true);

            //Anweisen der GC, dieses Objekt nicht nochmals freizugeben!
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Gibt die eigenen Objekte frei, sofern dies noch nicht geschehen ist.
        /// 
        /// Wird diese Methode von Dispose() aufgerufen, so ist der Parameter 'disposing'=True.
        /// In diesem Fall werden die eigenen Objekte freigegeben.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The flag is set even when disposing is false, so a later call never releases the
            // DataSet.
            if (isDisposed == false)
            {
                if (disposing)
                {
                    // Eigene Objekte hier freigeben
                    DisposeDataSets();
                }
            }

            //Merker setzen, dass diese Methode beendet ist, incl. Freigabecode!
            isDisposed = true;

        }

        private void DisposeDataSets()
        {
            if (dsColNames != null) dsColNames.Dispose();
        }

        #endregion //IDispose
    }
}
