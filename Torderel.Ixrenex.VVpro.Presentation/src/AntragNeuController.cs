/*
 * Turns the application mask and its receipts, both received through state keys, into the
 * single-table DataSets that the view binds to, and publishes the user's actions as state keys for
 * the business layer. Setting AntragMaske or Belege rebuilds the matching tables (Fill and
 * FillBelege), so the tables always mirror the last mask and receipt list received. Edits to
 * business activities change the mask's NaceCodes list first and then refill, so the mask stays
 * the source and the tables only show it. Saving, deleting, validating and reports only publish
 * values and do not wait for a result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.Dataelements;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.StateModel;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// Controller of the application screen (new application or one opened from the overview):
    /// works on the application mask of the state "GUIAnbindung.AntragMaske" (refund country and
    /// period, bank account, representative, business activities) and its receipts
    /// ("GUIAnbindung.BelegUebersicht"); saving and the other actions publish their state keys
    /// for the business layer.
    /// </summary>
    public sealed class AntragNeuController : Controller, IDisposable
    {
        /// <summary>
        /// Supplies the plug-in mode flag for the modal messages.
        /// </summary>
        private readonly ITorderelManager torderelManager;
        /// <summary>
        /// Creates new data objects (NACE codes, applications) and supplies the data element
        /// inventory for the refund country list.
        /// </summary>
        private readonly IDataManager dataManager;
        private IAntragMaske antragMaske;
        private List<IBelegUebersicht> belege = new List<IBelegUebersicht>();

        /// <summary>
        /// Each DataSet holds one table, made by NewDataSet, that the view binds to; the code
        /// always reaches it as Tables[0].
        /// </summary>
        public DataSet dsNace = NewDataSet("Id", "Code", "Beschreibung");
        public DataSet dsRefundCountrys = NewDataSet("Kürzel", "Land");
        public DataSet dsRepresentatives = NewDataSet("Id", "Name", "Ort", "Land");
        public DataSet dsColNamesBeleg = NewDataSet("Id", "Belegnummer", "Belegdatum", "Lieferant", "Bemessungsgrundlage\n(Nettobetrag)", "ausgewiesener\nUmsatzsteuerbetrag", "erstattungsfähiger\nVorsteuerbetrag", "erstattungsfähiger Vorsteuerbetrag\n(nach Pro-rata-Satz)");
        public DataSet Bankverbindungen = NewDataSet("Id", "BLZ", "Bezeichnung", "BIC", "IBAN", "Kontoinhaber", "Kontowährung");

        public bool bMandatoryOk;
        public bool bZVRueckfrage;

        [InjectionConstructor]
        public AntragNeuController([ServiceDependency] ITorderelManager torderelManager, [ServiceDependency] IDataManager dataManager)
        {
            this.torderelManager = torderelManager;
            this.dataManager = dataManager;

            // The refund countries: the EU member states of the data element inventory but DE.
            foreach (ISingleValue value in dataManager.GetNewBelegMaskeDatenelemente().deCountryEU.SingleValues.Where(v => v.InternalValue != "DE"))
            {
                // The internal value fills the "Kürzel" column and the display string fills
                // "Land", so a combo box can show the name and return the code.
                this.dsRefundCountrys.Tables[0].Rows.Add(value.InternalValue, value.DisplayString);
            }
        }

        [State("Torderel.Ixrenex.VVpro.StateKeys.AntragMaske.Titel")]
        public string Titel { get; set; }

        /// <summary>The application being edited.</summary>
        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragMaske")]
        public IAntragMaske AntragMaske
        {
            get { return this.antragMaske; }
            set
            {
                // The tables are rebuilt at once, so the view shows the new mask's activities,
                // representatives and bank accounts.
                this.antragMaske = value;
                this.Fill();
            }
        }

        /// <summary>The receipts of the application.</summary>
        [State("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegUebersicht")]
        public List<IBelegUebersicht> Belege
        {
            get { return this.belege; }
            set
            {
                // A null value becomes an empty list, so FillBelege and DeleteVVBeleg never see
                // null; a published value that is not a List<IBelegUebersicht> also ends up empty
                // through OnBelegeChanged.
                this.belege = value ?? new List<IBelegUebersicht>();
                this.FillBelege();
            }
        }

        /// <summary>The receipts of the application as the business logic publishes them (receipts added).</summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegUebersicht", ThreadOption.UserInterface)]
        public void OnBelegeChanged(object sender, StateChangedEventArgs e) => this.Belege = e.NewValue as List<IBelegUebersicht>;

        /// <summary>The business activities chosen in the activity choice join the application.</summary>
        [StateChanged("Torderel.Ixrenex.VVpro.StateKeys.AuswahlUnternehmensaktivitaet.AddNACEToVATRefundApp", ThreadOption.UserInterface)]
        public void OnAddNace(object sender, StateChangedEventArgs e)
        {
            // Nothing is done while no mask is loaded or when the published value is not a list of
            // activities.
            if (this.antragMaske == null || !(e.NewValue is List<structNACE> chosen))
            {
                return;
            }

            this.antragMaske.NaceCodes = AddNace(this.dataManager, this.antragMaske.NaceCodes, chosen);
            this.Fill();
        }

        /// <summary>The codes with the chosen business activities added (numbered on from the highest number listed).</summary>
        internal static List<INaceCode> AddNace(IDataManager dataManager, List<INaceCode> codes, List<structNACE> chosen)
        {
            codes = codes ?? new List<INaceCode>();
            foreach (var n in chosen)
            {
                var nace = dataManager.GetNewNaceCode();
                // The first code chosen for a listed activity (its Id) takes that row's place, further ones are added.
                int at = n.Equals(chosen[0]) ? codes.FindIndex(c => c.Id == n.Id) : -1;
                // Example: with listed Ids 1 and 3, a first chosen activity with Id 3 replaces the
                // row with Id 3 and keeps that Id, while any further one gets 3+1=4; on an empty
                // list DefaultIfEmpty yields 0, so the first new Id is 1.
                nace.Id = at < 0 ? codes.Select(c => c.Id).DefaultIfEmpty().Max() + 1 : n.Id;
                nace.Code = n.Code;
                nace.Beschreibung = n.Beschreibung;
                if (at < 0) codes.Add(nace); else codes[at] = nace;
            }

            return codes;
        }

        public bool AdditionalChangedDirtyFlag { get; set; }
        public bool NoCloseError { get; set; }

        public string Antragsart => this.antragMaske?.Antragsart;
        public string RefundCountry => this.antragMaske?.RefundCountry;
        public bool IsSent => this.antragMaske?.SentDateTime != null;
        public string SentDate => this.antragMaske?.SentDateTime?.ToShortDateString() ?? string.Empty;
        public int? IdRepresentative => this.antragMaske?.IdRepresentative;

        public int? IdDetailedBankAccount
        {
            get { return this.antragMaske?.IdDetailedBankAccount; }
            set
            {
                if (this.antragMaske != null)
                {
                    this.antragMaske.IdDetailedBankAccount = value;
                }
            }
        }

        /// <summary>The applicant in one text (shown as tool tip).</summary>
        public string ApplicantData
        {
            get
            {
                var m = this.antragMaske;
                // Street and building number, and postcode and city, are each joined and trimmed,
                // and blank lines are dropped, so a missing part leaves no empty line or stray
                // space.
                return m == null ? string.Empty : string.Join(Environment.NewLine, new[] { m.ApplicantNameFree, (m.ApplicantStreet + " " + m.ApplicantBuildingIdentifier).Trim(), (m.ApplicantPostCode + " " + m.ApplicantCity).Trim(), m.ApplicantVATIdentificationNumber }.Where(s => !string.IsNullOrWhiteSpace(s)));
            }
        }

        /// <summary>The chosen representative in one text (shown as tool tip).</summary>
        public string RepresentativeData
        {
            get
            {
                // The representative is found by the mask's IdRepresentative; when no mask, list
                // or match exists, the tool tip is empty.
                var r = this.antragMaske?.Representatives?.FirstOrDefault(x => x.idRepresentative == this.antragMaske.IdRepresentative);
                return r == null ? string.Empty : string.Join(Environment.NewLine, new[] { r.RepresentativeNameFree, (r.RepresentativeStreet + " " + r.RepresentativeBuildingIdentifier).Trim(), (r.RepresentativePostCode + " " + r.RepresentativeCity).Trim() }.Where(s => !string.IsNullOrWhiteSpace(s)));
            }
        }

        public DateTime GetFirstDayOfMonth(DateTime date) => new DateTime(date.Year, date.Month, 1);

        /// <summary>
        /// DaysInMonth handles month lengths, so a February in a leap year gives day 29.
        /// </summary>
        public DateTime GetLastDayOfMonth(DateTime date) => new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));

        public int GetNaceCount() => this.dsNace.Tables[0].Rows.Count;

        public bool MaxNaceReached()
        {
            // Counts the rows of dsNace, so it reflects the last Fill; a true result means the
            // caller should not offer another activity, and the user has already been told the
            // limit.
            if (this.GetNaceCount() >= Globals.Limits.MaxUnternehmensbeschreibungen)
            {
                this.WorkItem.Services.Get<IMessageService>().ShowModal(this.torderelManager.IRWPlugInModeEnabled, "EVV00071", Globals.Limits.MaxUnternehmensbeschreibungen);
                return true;
            }

            return false;
        }

        public void LoadNace(string id)
        {
            this.WorkItem.State["Torderel.Ixrenex.VVpro.StateKeys.VATRefundApp.ShowNACEfromVATRefundApp"] = ListedNace(this.dsNace, id);
        }

        /// <summary>The listed activity of the id (its code), for its choice, with the number of the others listed.</summary>
        internal static structNACE ListedNace(DataSet dsNace, string id)
        {
            var rows = dsNace.Tables[0].Rows.Cast<DataRow>().ToList();
            // First throws when no row has the id, and Convert.ToInt32 throws on a non-numeric id;
            // CurCountNace counts the other rows, so with 3 rows listed it is 2.
            return new structNACE { Id = Convert.ToInt32(id), Code = rows.First(r => r["Id"].ToString() == id)["Code"].ToString(), CurCountNace = rows.Count - 1 };
        }

        public void RemoveNace(List<string> ids)
        {
            // Ids arrive as strings and are compared with the codes' Ids as text; Fill runs even
            // with no mask, which then leaves the tables empty.
            this.antragMaske?.NaceCodes?.RemoveAll(n => ids.Contains(n.Id.ToString()));
            this.Fill();
        }

        /// <summary>A new application may be opened while the number of open tabs is below the limit.</summary>
        public bool PossibleToOpen()
        {
            var openTabsService = this.WorkItem.Services.Get<IMaxOpenTabsService>();
            // When no tab limit service is registered, opening is always allowed.
            return openTabsService == null || openTabsService.PossibleToOpenNumberOfTabs(1);
        }

        public void CreateNewAntrag(bool korrektur)
        {
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragNeu"] = korrektur;
        }

        public void SaveVATRefundApplication(bool withBelege)
        {
            // The whole mask is published for saving, and the local changed flag is cleared right
            // after publishing.
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragSpeichern"] = this.antragMaske;
            this.AdditionalChangedDirtyFlag = false;
        }

        public void ValidateAntrag()
        {
            if (this.antragMaske != null)
            {
                // The validation key takes a list of application ids; here it carries only this
                // application's id.
                this.State["Torderel.Ixrenex.VVpro.StateKeys.Beleg.DoMultiAntragValidation"] = new List<int> { this.antragMaske.idVatRefundApplication };
            }
        }

        public void ErzeugeAuswertung(string fileName)
        {
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragAuswertung"] = fileName;
        }

        public void DeleteVVBeleg(List<int> ids)
        {
            // The receipt is taken out of the local list and the grid before the business layer
            // gets the ids, so the grid updates without waiting for it.
            this.belege.RemoveAll(b => ids.Contains(b.Id));
            this.FillBelege();
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegLoeschen"] = ids;
        }

        /// <summary>In a correction, receipts are not removed but set to zero.</summary>
        public void SetVVBelegeToZero(List<int> ids)
        {
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.BelegeAufNullSetzen"] = ids;
        }

        public void UpdateAntraege()
        {
            this.State["Torderel.Ixrenex.VVpro.StateKeys.GUIAnbindung.AntragUebersichtAktualisieren"] = true;

            // The choices and the applicant read again (entered meanwhile, as in the settings).
            var read = this.WorkItem.Services.Get<IObjectCopyManager>(true).CopyVATRefundApplicationToIAntragsMaske(this.dataManager.CreateInstance<IVATRefundApplication>());
            this.antragMaske.Representatives = read.Representatives;
            this.antragMaske.BankAccounts = read.BankAccounts;
            this.antragMaske.ApplicantNameFree = read.ApplicantNameFree;
            this.antragMaske.ApplicantStreet = read.ApplicantStreet;
            this.antragMaske.ApplicantBuildingIdentifier = read.ApplicantBuildingIdentifier;
            this.antragMaske.ApplicantCity = read.ApplicantCity;
            this.antragMaske.ApplicantPostCode = read.ApplicantPostCode;
            this.antragMaske.ApplicantEmailAddress = read.ApplicantEmailAddress;
            this.antragMaske.ApplicantTelephoneNumber = read.ApplicantTelephoneNumber;
            this.antragMaske.ApplicantVATIdentificationNumber = read.ApplicantVATIdentificationNumber;

            // Filling the representatives' choice again selects its first row (Mono); the chosen one is taken back, if still listed.
            var representative = this.antragMaske.IdRepresentative;
            this.Fill();
            // When the earlier representative is no longer in the list read again, the choice is
            // cleared rather than kept.
            this.antragMaske.IdRepresentative = read.Representatives.Any(r => r.idRepresentative == representative) ? representative : null;
        }

        public void Close()
        {
            // Terminating the WorkItem ends this screen's work item, which this controller belongs
            // to.
            this.WorkItem.Terminate();
        }

        public void ShowMandatoryErrorMessage() => this.Inform("Bitte füllen Sie alle Pflichtfelder aus.");

        public void ShowNoAddErrorMessage() => this.Inform("Einem übermittelten Antrag können keine Belege hinzugefügt werden.");

        public void ShowNoRefundCountryErrorMessage() => this.Inform("Bitte wählen Sie zuerst den Erstattungsstaat aus.");

        public void Dispose()
        {
        }

        private void Inform(string text)
        {
            // Shows a modal information box with a fixed caption, blocking the UI thread until the
            // user confirms.
            MessageBox.Show(text, "EU-Vorsteuervergütung", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void Fill()
        {
            // Each table is cleared before refilling so repeated calls never duplicate rows; a
            // null mask or list leaves the table empty.
            var nace = this.dsNace.Tables[0];
            nace.Clear();
            foreach (var code in this.antragMaske?.NaceCodes ?? new List<INaceCode>())
            {
                nace.Rows.Add(code.Id, code.Code, code.Beschreibung);
            }

            var representatives = this.dsRepresentatives.Tables[0];
            representatives.Clear();
            foreach (var r in this.antragMaske?.Representatives ?? new List<IMaskeRepresentatives>())
            {
                representatives.Rows.Add(r.idRepresentative, r.RepresentativeNameFree, r.RepresentativeCity, r.RepresentativeCountry);
            }

            var accounts = this.Bankverbindungen.Tables[0];
            accounts.Clear();
            foreach (var b in this.antragMaske?.BankAccounts ?? new List<IBankAccount>())
            {
                accounts.Rows.Add(b.Id, b.BLZ, b.OwnerName, b.BIC, b.IBAN, b.OwnerName, b.Currency);
            }
        }

        private void FillBelege()
        {
            var table = this.dsColNamesBeleg.Tables[0];
            table.Clear();
            foreach (var b in this.belege)
            {
                // Amounts are turned into text with their currency, so the grid columns are
                // strings; a receipt with no issuing date gets a null date cell.
                table.Rows.Add(b.Id, b.ReferenceNumber, b.IssuingDate?.ToShortDateString(), b.EUSupplier, FormatAmount(b.TaxableAmount, b.AmountCurrency), FormatAmount(b.VATAmount, b.AmountCurrency), FormatAmount(b.DeductibleVATAmount, b.AmountCurrency), FormatAmount(b.DeductibleVATAmountAfterProRata, b.AmountCurrency));
            }
        }

        private static string FormatAmount(decimal? amount, string currency)
        {
            // "N2" follows the current culture, for example 1234.5 with "EUR" gives "1,234.50 EUR"
            // under an English culture; a missing amount gives an empty cell and no currency.
            return amount.HasValue ? amount.Value.ToString("N2") + " " + currency : string.Empty;
        }

        private static DataSet NewDataSet(params string[] columns)
        {
            var dataSet = new DataSet();
            // Every table has the same name; the column order given here must match the order of
            // the values in each Rows.Add call.
            var table = new DataTable("DataTable");
            foreach (var column in columns)
            {
                // The ids are the records' (the combo boxes' values are matched with them).
                table.Columns.Add(column, column == "Id" ? typeof(int) : typeof(string));
            }

            dataSet.Tables.Add(table);
            return dataSet;
        }
    }
}
