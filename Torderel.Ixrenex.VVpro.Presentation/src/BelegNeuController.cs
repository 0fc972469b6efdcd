using System;
using System.ComponentModel;
using System.Data;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Torderel.Framework.Dataelements;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Ixrenex.DDMA.External.Interface;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    public sealed partial class BelegNeuController : Controller, INotifyPropertyChanged, IDisposable
    {
        #region Members

        /// <summary>
        /// Backing DataSets for the grids and combo boxes; each holds exactly one table, and code
        /// addresses it as Tables[0].
        /// </summary>
        public DataSet dsColNamesDigitalerBeleg = null;
        public DataSet dsColNamesBusinessDescription = null;
        public DataSet dsColNamesWaehrungen = null;
        public DataSet dsColNamesRefundCountry = null;
        public DataSet dsColNamesSachverhalt = null;
        public DataSet dsLieferanten = null;
        public DataSet dsColNamesSupplierCountry = null;
        public DataSet dsLeistungsbeschreibungen = null;

        private IMessageService messageService;
        private IDataManager dataManager;
        private ICalculationManager calcManager;
        private IVVproEinstellungenManager einstellungenManager;
        private ITorderelManager torderelManager;
        private IDDMAManager ddma = null;

        private IBelegMaske belegMaske = null;

        private IVVproDatenelemente datenelemente = null;
        private bool useProRata;
        private bool isProRataVisible;
        private bool isProRataExchangeFieldVisible;
        private bool isDisposed = false;

        #endregion // Members

        // Spezielles Event um dann OK-Button enabled zu setzen
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised for the bound properties; the view uses it, among other things, to enable the OK
        /// button.
        /// </summary>
        void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public string Titel { get; set; }

        #region Constructors and Initialize
        private bool showExchangeRateFields = false;

        /// <summary>
        /// All services are injected; the DataSets are built here before any voucher is loaded, so
        /// the grid methods can rely on their Tables[0].
        /// </summary>
        [InjectionConstructor]
        public BelegNeuController([ServiceDependency] IMessageService messageService,
         [ServiceDependency] IDataManager dataManager,
         [ServiceDependency] ICalculationManager calcManager,
         [ServiceDependency] IVVproEinstellungenManager einstellungenManager,
         [ServiceDependency] ITorderelManager torderelManager,
         [ServiceDependency] IDDMAManager ddma
        )
        {
            // Speichere Parameter
            this.ddma = ddma;
            this.torderelManager = torderelManager;
            this.dataManager = dataManager;
            this.messageService = messageService;
            this.calcManager = calcManager;
            this.einstellungenManager = einstellungenManager;

            // Init Dataset für Leistungsbeschreibungen
            dsColNamesBusinessDescription = new DataSet();
            DataTable table = new DataTable("DataTable");
            table.Columns.Add("Kategorie");
            table.Columns.Add("Ergänzende Angaben");
            table.Columns.Add("Sprache");
            dsColNamesBusinessDescription.Tables.Add(table);

            // Init Dataset für Digitaler Beleg
            dsColNamesDigitalerBeleg = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("IdDigitalerBeleg");
            table.Columns.Add("IdDigitalerBelegBlob");
            table.Columns.Add("Beschreibung");
            table.Columns.Add("Format");
            table.Columns.Add("Dateigröße");
            dsColNamesDigitalerBeleg.Tables.Add(table);

            // Init Dataset für Leistungsbeschreibungen
            dsLeistungsbeschreibungen = new DataSet();
            // Column order Id, Code, Beschreibung, Sprache, Ergänzung matters, because rows are
            // filled by index elsewhere in this class.
            table = new DataTable("DataTable");
            table.Columns.Add("Id");
            table.Columns.Add("Code");
            table.Columns.Add("Beschreibung");
            table.Columns.Add("Sprache");
            table.Columns.Add("Ergänzung");
            dsLeistungsbeschreibungen.Tables.Add(table);

            // Init Dataset für Währungen
            dsColNamesWaehrungen = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Währung");
            dsColNamesWaehrungen.Tables.Add(table);

            // Init Dataset für Erstattenungsstaat
            dsColNamesRefundCountry = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Land");
            dsColNamesRefundCountry.Tables.Add(table);

            // Init Dataset für Sachverhalt
            dsColNamesSachverhalt = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Sachverhalt");
            dsColNamesSachverhalt.Tables.Add(table);

            // Init Dataset für Land Lieferanten-Address
            dsColNamesSupplierCountry = new DataSet();
            table = new DataTable("DataTable");
            table.Columns.Add("Kürzel");
            table.Columns.Add("Land");
            dsColNamesSupplierCountry.Tables.Add(table);

            // Builds an empty supplier table when no voucher is loaded yet, so the grid always has
            // a data source.
            LoadLieferantenGrid();
            Titel = "Neuer Beleg";
        }
        #endregion // Constructors and Initialize

        /// <summary>All the bound fields show the controller's values again (a change of every property).</summary>
        public void UpdateDataBindings()
        {
            OnPropertyChanged(string.Empty);
        }



        public bool IsDddmaInstalled
        {
            get
            {
                return ddma.IsDDMAInstalled();
            }
        }


        // Beinhaltet die ausgewählte Belegart
        public string BelegArt
        {
            get
            {
                return BelegMaske.BelegArt;
            }
            set
            {
                BelegMaske.BelegArt = value;
            }
        }

        public bool UseProRata
        {
            get { return useProRata; }
            set 
            { 
                useProRata = value;
                BelegMaske.UseProRata = value;
                OnPropertyChanged("UseProRata");
                UpdateProRataRateVisibility();
            }
        }

        public bool IsProRataVisible
        {
            get { return isProRataVisible; }
            set 
            { 
                isProRataVisible = value;
                OnPropertyChanged("IsProRataVisible");
            }
        }

        public bool IsProRataExchangeFieldVisible
        {
            get { return isProRataExchangeFieldVisible; }
            set 
            { 
                isProRataExchangeFieldVisible = value;
                OnPropertyChanged("IsProRataExchangeFieldVisible");
            }
        }

       
        #region Properties and Events --> Backgroundviews
        // Erstattungsstaat
        public string RefundCountry
        {
            // Changing the refund country clears the country code and the currency first, so that
            // rebinding sees a change even when the new values equal the old ones.
            get { return belegMaske.RefundCountry; }
            set
            {
                // Laendercode neu setzen, bei jeder Aenderung des Erstattungsstaats, da dieser Wert in Nicht-UI-Feldern liegt
            	// werden bei bisherigen Werten Aenderungen im Original sonst nicht erkannt -> Exception zur Folge
                this.LaenderkuerzelFuerUstId = string.Empty;

            	// neuen Erstattungsstaat in Maske setzen
                belegMaske.RefundCountry = value;
                
                // gegebenenfalls aktuellen Wert der zugehoerigen Waehrung zuruecksetzen,
            	// da ansonsten durch die Speicherung bisheriger Werte keine Aenderung am binding des Feldes erkannt wird
                this.CurrencyRefundCountry = string.Empty;

                // gegebenenfalls den neuen Wert des Landes setzen
                this.UpdateUstIdLaenderkuerzelFuerErstattungsstaat(value);

                // gegebenenfalls zugehoerige aktuelle Waehrung setzen
                if (value != null)
                {
                    // Set to null before the real value so the binding always gets a change
                    // notification, even when the currency stays the same.
                    CurrencyRefundCountry = null;
                    // The currency depends on both country and issue date, so IssuingDate setter
                    // repeats this lookup.
                    CurrencyRefundCountry = dataManager.GetCountryCurrency(value, IssuingDate);
                    UpdateShowExchangeRateFileds();
                }
            }
        }

        public String LaenderkuerzelFuerUstId
        {
            get;
            set;
        }

        private void UpdateUstIdLaenderkuerzelFuerErstattungsstaat(string countryCode)
        {
            // Laendercode fuer aktuellen EUVV-Erstattungsstaat zu Maske setzen
            this.LaenderkuerzelFuerUstId = this.dataManager.GetIssuedByLaenderkuerzelFromCountryCode(countryCode);
        }


        // Datum Ausstellung
        public DateTime? IssuingDate
        {
            get { return BelegMaske.IssuingDate; }
            set
            {
                // The date can change the currency of the refund country, so the lookup and the
                // visibility of the exchange fields are refreshed.
                BelegMaske.IssuingDate = value;

                // Währung des Erstattungsstaats zum Datum neu setzen;
                // erst zurücksetzen, damit die Änderung am Binding erkannt wird
                CurrencyRefundCountry = null;
                CurrencyRefundCountry = dataManager.GetCountryCurrency(RefundCountry, IssuingDate);
                UpdateShowExchangeRateFileds();
            }
        }

        // Referenznummer
        public string ReferenceNumber
        {
            get { return BelegMaske.ReferenceNumber; }
            set { BelegMaske.ReferenceNumber = value; }
        }

        public Boolean IsSent { get; set; }

        // Währungskurzzeichen
        public string CurrencyDocument
        {
            get { return BelegMaske.CurrencyDocument; }
            set
            {
                BelegMaske.CurrencyDocument = value;
                OnPropertyChanged("CurrencyDocument");
                UpdateShowExchangeRateFileds();
            }
        }

        // Währungskurzzeichen
        public string CurrencyRefundCountry
        {
            get { return BelegMaske.CurrencyRefundCountry; }
            set
            {
                BelegMaske.CurrencyRefundCountry = value;
            	OnPropertyChanged("CurrencyRefundCountry");
            }
        }

        // Besteuerungsgrundlage  
        public decimal? TaxableAmountDocument
        {
            get { return BelegMaske.TaxableAmountDocument; }
            set
            {
                // Amount setters trigger a recalculation only on a real change, so values that are
                // just being reloaded do not cause extra calculation requests.
                if (BelegMaske.TaxableAmountDocument != value)
                {
                    BelegMaske.TaxableAmountDocument = value;
                    CalculateExcangeRate();
                }
            }
        }

        // Abziehbare USt
        public decimal? VATAmountDocument
        {
            get { return BelegMaske.VATAmountDocument; }
            set
            {
                if (BelegMaske.VATAmountDocument != value)
                {
                    BelegMaske.VATAmountDocument = value;
                    CalculateExcangeRate();
                }
            }
        }

        // Vorsteuerbetrag
        public decimal? DeductibleVATAmountDocument
        {
            get { return BelegMaske.DeductibleVATAmountDocument; }
            set
            {
                if (BelegMaske.DeductibleVATAmountDocument != value)
                {
                    BelegMaske.DeductibleVATAmountDocument = value;
                    CalculateExcangeRate();
                }
            }
        }

        // Besteuerungsgrundlage  
        public decimal? TaxableAmountRefundCountry
        {
            get { return BelegMaske.TaxableAmountRefundCountry; }
            set { BelegMaske.TaxableAmountRefundCountry = value; }
        }

        // Abziehbare USt
        public decimal? VATAmountRefundCountry
        {
            get { return BelegMaske.VATAmountRefundCountry; }
            set { BelegMaske.VATAmountRefundCountry = value; }
        }

        // Vorsteuerbetrag
        public decimal? DeductibleVATAmountRefundCountry
        {
            get { return BelegMaske.DeductibleVATAmountRefundCountry; }
            set {

                BelegMaske.DeductibleVATAmountRefundCountry = value; 
            
            }
        } 
  
        // Vorsteuerbetrag gekuerzt
        public decimal? DeductibleVATAmountAfterProRataRefundCountry
        {
            get { return BelegMaske.DeductibleVATAmountAfterProRataRefundCountry; }
            set
            {
                // Wert aktualisieren wenn er sich aktuell vom BelegMaske-Wert unterscheidet
                if (BelegMaske.DeductibleVATAmountAfterProRataRefundCountry != value)
                {
                    // Wert setzen
                    BelegMaske.DeductibleVATAmountAfterProRataRefundCountry = value;

                    // Dependency-Werte berechnen/aktualisieren
                    CalculateExcangeRate();
                }
            }
        } 

        public decimal? DeductibleVATAmountAfterProRataDocument
        {

            get
            {
                return BelegMaske.DeductibleVATAmountAfterProRataDocument;
            }
            set
            {

                if (BelegMaske.DeductibleVATAmountAfterProRataDocument != value)
                {
                    BelegMaske.DeductibleVATAmountAfterProRataDocument = value;
                    CalculateExcangeRate();                    
                }
            }
        }

        // prop. Rate
        public decimal? ProRataRate
        {
            get { return BelegMaske.ProRataRate; }
            set
            {
                // Eine Änderung des Pro-rata-Satzes beeinflusst die umgerechneten Beträge -> CalculateExchangeRate
                if (BelegMaske.ProRataRate != value)
                {
                    BelegMaske.ProRataRate = value;
                    CalculateExcangeRate();
                }
                // Visibility is refreshed even when the value is unchanged, so loading a voucher
                // always sets the fields in line with it.
                UpdateProRataRateVisibility();
            }
        }

        private void UpdateProRataRateVisibility()
        {
            // Pro rata fields show when a rate is set or pro rata is switched on; the converted
            // field also needs the exchange fields to be visible.
            if (belegMaske.ProRataRate.HasValue || belegMaske.UseProRata)
            {
                this.IsProRataVisible = true;

                if (ShowExchangeRateFields)
                {
                    this.IsProRataExchangeFieldVisible = true;
                }
                else
                {
                    this.IsProRataExchangeFieldVisible = false;
                }
            }
            else
            {
                this.IsProRataVisible = false;
                this.IsProRataExchangeFieldVisible = false;
            }
        }

        // Umrechnungskurs
        public decimal? ExchangeRate
        {
            get { return BelegMaske.ExchangeRate; }
            set
            {
                // Wechselkurs nur bei tatsächlicher Änderung übernehmen und Beträge neu berechnen lassen
                if (BelegMaske.ExchangeRate != value)
                {
                    BelegMaske.ExchangeRate = value;
                    CalculateExcangeRate();
                }
            }
        }

        // Neuberechnung der umgerechneten Beträge über den WorkItem-State anstoßen
        private void CalculateExcangeRate()
        {
            ((WorkItem)base.WorkItem).State["RecalculateExchangeRate"] = belegMaske;
        }


        // Lieferantenname (Freitext)
        public string NameFree
        {
            get
            {
                return BelegMaske.NameFree;
            }
            set { BelegMaske.NameFree = value; }
        }
        public int IdSupplier
        {
            get
            {
                return BelegMaske.IdSupplier;
            }
            set
            {
                BelegMaske.IdSupplier = value;
                OnPropertyChanged("IdSupplier");
            }
        }
        // USt-IdNr. des Lieferanten
        public string VATIdentificationNumber
        {
            get
            {
                return BelegMaske.VATIdentificationNumber;
            }
            set { BelegMaske.VATIdentificationNumber = value; }
        }
        // Land des Lieferanten
        public string EUSupplierCountry
        {
            get
            {
                return BelegMaske.EUSupplierCountry;
            }
            set { BelegMaske.EUSupplierCountry = value; }
        }
        // Straße des Lieferanten
        public string Street
        {
            get
            {
                return BelegMaske.Street;
            }
            set
            {
                BelegMaske.Street = value;
            }
        }
        public string BuildingIdentifier
        {
            get
            {
                return BelegMaske.BuildingIdentifier;
            }
            set { BelegMaske.BuildingIdentifier = value; }
        }
        public string PostCode
        {
            get
            {
                return BelegMaske.PostCode;
            }
            set { BelegMaske.PostCode = value; }
        }
        public string City
        {
            get
            {
                return BelegMaske.City;
            }
            set { BelegMaske.City = value; }
        }
        public Boolean LieferantFavorit
        {
            get { return BelegMaske.Favorit; }
            set { BelegMaske.Favorit = value; }
        }
        public ISingleValueEnumerationDataelement deSachverhalt { get; set; }
        public ISingleValueEnumerationDataelement deCountryEU { get; set; }
        public ISingleValueEnumerationDataelement deCountryAll { get; set; }
        public ISingleValueEnumerationDataelement deCurrencyEU { get; set; }
        public ISingleValueEnumerationDataelement deCurrencyAll { get; set; }
        public DataTable dtCountryCurrency { get; set; }
        public bool ShowExchangeRateFields
        {
            get { return showExchangeRateFields; }
            set
            {
                if (showExchangeRateFields != value)
                {
                    showExchangeRateFields = value;
                    OnPropertyChanged("ShowExchangeRateFields");
                }
            }
        }

        /// <summary>
        /// Blendet die Umrechnungsfelder ein, wenn die Belegwährung von der Währung des Erstattungsstaats abweicht.
        /// </summary>
        private void UpdateShowExchangeRateFileds()
        {
            Boolean isVisible = false;
            // The fields stay hidden until the currency table, refund country, document currency
            // and date are all known.
            if (dtCountryCurrency != null && RefundCountry != null
                && CurrencyDocument != null
                && IssuingDate != null)
            {
                string attCurrency = dataManager.GetCountryCurrency(RefundCountry, IssuingDate);
                string attCountryCurrency = CurrencyDocument;

                if (attCurrency != attCountryCurrency)
                {
                    isVisible = true;
                }
            }
            // Visibility of pro rata depends on ShowExchangeRateFields, so it is refreshed only
            // when that flag actually flips.
            if (isVisible != ShowExchangeRateFields)
            {
                ShowExchangeRateFields = isVisible;
                UpdateProRataRateVisibility();
            }
        }
        #endregion // Backgroundviews

        #region Grid load + save

        // Überträgt die Werte der Belegmaske in den Controller und lädt die Grids
        private void LoadBeleg()
        {
            // The supplier grid is built both before and after the fields are copied; field
            // setters in between can raise notifications that rely on it.
            LoadLieferantenGrid();
            LoadDigitalerBelegGrid();

            BelegArt = belegMaske.BelegArt;
            // Each setter writes back into belegMaske itself; the order matters, since the country
            // and date setters overwrite CurrencyRefundCountry, which is restored from the mask
            // further down.
            RefundCountry = belegMaske.RefundCountry;
            IssuingDate = belegMaske.IssuingDate;
            ReferenceNumber = belegMaske.ReferenceNumber;
            IsSent = belegMaske.SentDateTime.HasValue;
            ExchangeRate = belegMaske.ExchangeRate;
            TaxableAmountDocument = belegMaske.TaxableAmountDocument;
            VATAmountDocument = belegMaske.VATAmountDocument;
            DeductibleVATAmountDocument = belegMaske.DeductibleVATAmountDocument;
            DeductibleVATAmountAfterProRataDocument = belegMaske.DeductibleVATAmountAfterProRataDocument;
            TaxableAmountRefundCountry = belegMaske.TaxableAmountRefundCountry;
            VATAmountRefundCountry = belegMaske.VATAmountRefundCountry;
            DeductibleVATAmountRefundCountry = belegMaske.DeductibleVATAmountRefundCountry;
            DeductibleVATAmountAfterProRataRefundCountry = belegMaske.DeductibleVATAmountAfterProRataRefundCountry;
            ProRataRate = belegMaske.ProRataRate;
            NameFree = belegMaske.NameFree;
            LieferantFavorit = belegMaske.Favorit;
            VATIdentificationNumber = belegMaske.VATIdentificationNumber;
            EUSupplierCountry = belegMaske.EUSupplierCountry;
            Street = belegMaske.Street;
            BuildingIdentifier = belegMaske.BuildingIdentifier;
            PostCode = belegMaske.PostCode;
            City = belegMaske.City;
            IdSupplier = belegMaske.IdSupplier;
            // Restores the saved currency after the country and date setters replaced it with the
            // looked-up one.
            CurrencyRefundCountry = belegMaske.CurrencyRefundCountry;
            CurrencyDocument = belegMaske.CurrencyDocument;
            UseProRata = belegMaske.UseProRata;

            LoadLieferantenGrid();
            LoadLeistungsbeschreibungenGrid();
            UpdateProRataRateVisibility();

            // bereits gespeicherte Belege erhalten einen Titel aus Datum, Lieferant und Referenznummer
            if (belegMaske.IdBeleg != -1 && belegMaske.IdBeleg != -2)
            {
                string datum = belegMaske.IssuingDate.HasValue ? belegMaske.IssuingDate.Value.ToShortDateString() + " " : "";
                Titel = datum + belegMaske.NameFree + " " + belegMaske.ReferenceNumber;
            }

            UpdateDataBindings();
        }

        private void LoadDigitalerBelegGrid()
        {
            // The grid is cleared first, so with no document it ends up empty rather than keeping
            // the previous row.
            dsColNamesDigitalerBeleg.Tables[0].Clear();

            if (belegMaske == null || belegMaske.MaskeDigitalerBeleg == null)
                return;

            IMaskeDigitalerBeleg digitalerBeleg = belegMaske.MaskeDigitalerBeleg;
            DataRow row = dsColNamesDigitalerBeleg.Tables[0].NewRow();
            row["IdDigitalerBeleg"] = digitalerBeleg.IdDigitalerBeleg;
            row["IdDigitalerBelegBlob"] = digitalerBeleg.IdDigitalerBelegBlob;
            row["Beschreibung"] = digitalerBeleg.Dateiname;
            row["Format"] = digitalerBeleg.Dateityp;
            if (digitalerBeleg.GroesseBlob.HasValue)
                row["Dateigröße"] = calcManager.ConvertBytesToBestSize((long)digitalerBeleg.GroesseBlob.Value);
            dsColNamesDigitalerBeleg.Tables[0].Rows.Add(row);
        }

        private void LoadLeistungsbeschreibungenGrid()
        {
            DataTable table = dsLeistungsbeschreibungen.Tables[0];
            table.Clear();

            if (belegMaske.LBListe == null)
                return;

            foreach (IImportLBList lb in belegMaske.LBListe)
            {
                DataRow row = table.NewRow();
                row[0] = lb.Id;
                row[1] = lb.Code;
                row[2] = lb.Beschreibung;
                row[3] = lb.Sprache;
                row[4] = lb.Ergaenzung;
                table.Rows.Add(row);
            }
        }

        // Favoriten werden vor den übrigen Lieferanten aufgelistet
        private void LoadLieferantenGrid()
        {
            // A new DataSet on every call; the previous one is not disposed here.
            dsLieferanten = new DataSet();
            DataTable table = new DataTable("DataTable");
            table.Columns.Add("Id").DataType = typeof(int);
            table.Columns.Add("Favorit");
            table.Columns.Add("Name");
            table.Columns.Add("Straße");
            table.Columns.Add("Hausnummer");
            table.Columns.Add("PLZ");
            table.Columns.Add("Ort");
            table.Columns.Add("Land");
            table.Columns.Add("Ust-IdNr");
            dsLieferanten.Tables.Add(table);

            if (belegMaske == null)
                return;

            foreach (IMaskeSupplierList supplier in belegMaske.SupplierList)
            {
                // Two passes put favourites, marked with a dot, above the others, each group in
                // list order.
                if (supplier.isFavorite)
                    AddLieferantRow(table, supplier, "    •");
            }

            foreach (IMaskeSupplierList supplier in belegMaske.SupplierList)
            {
                if (!supplier.isFavorite)
                    AddLieferantRow(table, supplier, "");
            }
        }

        private static void AddLieferantRow(DataTable table, IMaskeSupplierList supplier, string favoritKennzeichen)
        {
            DataRow row = table.NewRow();
            row[0] = supplier.Id;
            row[1] = favoritKennzeichen;
            row[2] = supplier.NameFree;
            row[3] = supplier.Street;
            row[4] = supplier.BuildingIdentifier;
            row[5] = supplier.PostCode;
            row[6] = supplier.City;
            row[7] = supplier.CountryCode;
            row[8] = supplier.UstID;
            table.Rows.Add(row);
        }
        #endregion // Grid load + save

        #region Datenelemente und andere States-Objekte per Methoden holen
        
        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeListCountryCurrency")]
        public DataTable CountryCurrency
        {
            get
            {
                return dtCountryCurrency;
            }
            set
            {
                dtCountryCurrency = value;
            }

        }


        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeDatenelemente")]
        public IVVproDatenelemente Datenelemente
        {
            get
            {
                return datenelemente;
            }
            set
            {
                datenelemente = value;
                LoadDatenelemente();
            }
        }

        #endregion // Datenelemente und andere States-Objekte per Methoden holen

        #region Loading Datenelemente into Dataset ds... (Grids)
        private void LoadDatenelemente()
        {
            deSachverhalt = datenelemente.deSachverhalt;
            deCountryEU = datenelemente.deCountryEU;
            deCountryAll = datenelemente.deCountryAll;
            deCurrencyAll = datenelemente.deCurrencyAll;
            deCurrencyEU = datenelemente.deCurrencyEU;

            // EUR als erstes Element einfügen
            foreach (ISingleValue value in deCurrencyEU.SingleValues)
            {
                // EUR is added first and the rest after it, so it heads the currency list; every
                // call appends, so loading twice duplicates the entries.
                if (value.InternalValue == "EUR")
                {
                    DataRow row = dsColNamesWaehrungen.Tables[0].NewRow();
                    row[0] = value.InternalValue;
                    row[1] = value.DisplayString;
                    dsColNamesWaehrungen.Tables[0].Rows.Add(row);
                }
            }

            foreach (ISingleValue value in deCurrencyEU.SingleValues)
            {
                if (value.InternalValue != "EUR")
                {
                    DataRow row = dsColNamesWaehrungen.Tables[0].NewRow();
                    row[0] = value.InternalValue;
                    row[1] = value.DisplayString;
                    dsColNamesWaehrungen.Tables[0].Rows.Add(row);
                }
            }

            foreach (ISingleValue value in deCountryEU.SingleValues)
            {
                // DE is left out of the refund countries.
                if (value.InternalValue != "DE")
                {
                    DataRow row = dsColNamesRefundCountry.Tables[0].NewRow();
                    row[0] = value.InternalValue;
                    row[1] = value.DisplayString;
                    dsColNamesRefundCountry.Tables[0].Rows.Add(row);
                }
            }

            foreach (ISingleValue value in deSachverhalt.SingleValues)
            {
                DataRow row = dsColNamesSachverhalt.Tables[0].NewRow();
                row[0] = value.InternalValue;
                row[1] = value.DisplayString;
                dsColNamesSachverhalt.Tables[0].Rows.Add(row);
            }

            // comboedit column Land (Address)
            foreach (ISingleValue value in deCountryAll.SingleValues)
            {
                DataRow row = dsColNamesSupplierCountry.Tables[0].NewRow();
                row[0] = value.InternalValue;
                row[1] = value.DisplayString;
                dsColNamesSupplierCountry.Tables[0].Rows.Add(row);
            }
        }
        #endregion // Loading Datenelemente into Dataset ds... (Grids)

        #region State Changed Events / OnUIClosed
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaske", ThreadOption.UserInterface)]
        public void OnStateChanged(object sender, StateChangedEventArgs e)
        {
            // The currency table is read before the mask is assigned, because assigning runs
            // LoadBeleg and with it the currency lookups.
            dtCountryCurrency = base.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaskeListCountryCurrency"] as DataTable;
            
            BelegMaske = e.NewValue as IBelegMaske;
        }

        public IBelegMaske BelegMaske
        {
            get
            {
                // Fetched lazily from WorkItem state; assigning through the property also runs
                // LoadBeleg.
                if (belegMaske == null)
                    BelegMaske = ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegMaske"] as IBelegMaske;
                return belegMaske;
            }
            set
            {
                // Wird in OnStateChanged aufgerufen (GUI-Themen / WorkItems)

                belegMaske = value;
                if (belegMaske != null)
                    LoadBeleg();
            }
        }

        #endregion // State Changed Events / OnUIClosed

         
        #region Task Save-/UpdateBeleg, Save Lieferant
        internal void SaveVVBeleg(Boolean calledThroughValidation)
        {
            // The flag is cleared before the save is requested, so the close prompt only reacts to
            // later changes.
            AdditionalChangedDirtyFlag = false;

            // irgendwer wird den Beleg in ihren/seine Prozess/Ablauf event. mit nehmen
            ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.SaveBeleg"] = BelegMaske;

            #region Validierung MacroVV
            // Validation runs only for a save not already started by validation and only for
            // vouchers not yet sent, which prevents a save/validate loop.
            if (!calledThroughValidation)
            {
                if (IsSent == false)
                {
                    // Setze IdBeleg in WorkItem-State -> Validierungsanstoß

                    ValidateBeleg();
                }
            }
            #endregion // Validierung MacroVV
        }

        internal void UpdateBelege()
        {

            // irgendwer wird den Beleg in ihren/seine Prozess/Ablauf event. mit nehmen
            ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.UpdateBelege"] = BelegMaske;
        }


        internal void SaveLieferant()
        {
            // irgendwer wird den Beleg in ihren/seine Prozess/Ablauf event. mit nehmen
            ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.SaveLieferant"] = BelegMaske;
        }

        /// <summary>
        /// The controller values are written back into the mask before the deletion request, so the
        /// subscriber sees the fields as currently edited.
        /// </summary>
        internal void DeleteLieferant()
        {
            // Sichern im Controller
            BelegMaske.BuildingIdentifier = BuildingIdentifier;
            BelegMaske.City = City;
            BelegMaske.EUSupplierCountry = EUSupplierCountry;
            BelegMaske.NameFree = NameFree;
            BelegMaske.PostCode = PostCode;
            BelegMaske.Street = Street;
            BelegMaske.VATIdentificationNumber = VATIdentificationNumber;
            BelegMaske.IdSupplier = IdSupplier;
            BelegMaske.Favorit = LieferantFavorit;

            // irgendwer wird den Beleg in ihren/seine Prozess/Ablauf event. mit nehmen
            ((WorkItem)base.WorkItem).State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.DeleteLieferant"] = BelegMaske;
        }
        #endregion // Task Save-/UpdateBeleg, Save Lieferant

        
        #region Task Close(bei allen Tasks)
        //fordert die Workitems-Instanz zum Beenden auf
        internal void Close()
        {
            // Assumes the WorkItem implements ITrackChangesWorkItem; otherwise the cast gives null
            // and ForceClose throws.
            ITrackChangesWorkItem workItem = base.WorkItem as ITrackChangesWorkItem;
            workItem.ForceClose();
        }
        #endregion // Task Close

        public Boolean bMandatoryOk { get; set; }
    }
}
