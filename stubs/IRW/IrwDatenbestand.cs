// Stand-in for the accounting product (IRW): a client's bookkeeping data as IRW keeps it, stored
// in the client's IRW data folder as XML data sets (the layout VVpro's IRW import reads):
//   Wirtschaftsjahre.xml            fiscal years (Wj, Beginn, Ende)
//   <Wj>/Mandant.xml                client settings (SachkontenExtendedLaenge)
//   <Wj>/Kontoblatt.xml             accounts (KontoNr, Beschriftung)
//   <Wj>/Lieferanten.xml            supplier accounts (KontoNr, KontoBezeichnungKurz, Strasse, PLZ, Ort, Nation, UStIdNr)
//   <Wj>/Buchungen.xml              postings (Id, KontoNr, Belegdatum, BelegNr, HerkunftsKz, Waehrung,
//                                   GegenkontoNr, EingegUmsatz, EingegSollHabenKz, UmsatzSoll, UmsatzHaben,
//                                   DigiBelegVerknuepft, DigiBelegSource, DigiBelegId, Erstattungsstaat, StapelNr, Text)
//   Ebilanz.xml                     the client's e-balance master data (Branchenschluessel: the WZ key of its industry)
//   Branchenwerte.xml               the industry values of the industry report (Branchenschluessel, Bezeichnung, Jahr,
//                                   Kennzahl, Wert), read by the industry report stand-in (Branchenberichte/)
// Bookkeeping through this class (years, accounts, suppliers, postings, e-balance data, industry values) writes those files.
namespace Torderel.Stubs.IRW
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.IO;

    public sealed class IrwDatenbestand
    {
        private readonly string dataPath;

        public IrwDatenbestand(string dataPath)
        {
            this.dataPath = dataPath;
            Directory.CreateDirectory(dataPath);
        }

        public void Wirtschaftsjahr(string wj, DateTime beginn, DateTime ende, int sachkontenExtendedLaenge)
        {
            this.Add("Wirtschaftsjahre.xml", new[] { "Wj", "Beginn", "Ende" }, wj, beginn.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), ende.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            this.Add(Path.Combine(wj, "Mandant.xml"), new[] { "SachkontenExtendedLaenge" }, sachkontenExtendedLaenge.ToString(CultureInfo.InvariantCulture));
        }

        public void Konto(string wj, string kontoNr, string bezeichnung)
        {
            this.Add(Path.Combine(wj, "Kontoblatt.xml"), new[] { "KontoNr", "Beschriftung" }, kontoNr, bezeichnung);
        }

        public void Lieferant(string wj, string kontoNr, string name, string strasse, string plz, string ort, string nation, string ustIdNr)
        {
            this.Add(Path.Combine(wj, "Lieferanten.xml"), new[] { "KontoNr", "KontoBezeichnungKurz", "Strasse", "PLZ", "Ort", "Nation", "UStIdNr" }, kontoNr, name, strasse, plz, ort, nation, ustIdNr);
        }

        /// <summary>Books an amount on the account against the counter account (S = debit, H = credit).</summary>
        public Guid Buchung(string wj, string kontoNr, DateTime belegdatum, string belegNr, string waehrung, string gegenkontoNr, decimal umsatz, string sollHaben, string erstattungsstaat)
        {
            var id = Guid.NewGuid();
            string amount = umsatz.ToString("0.00", CultureInfo.GetCultureInfo("de-DE"));
            this.Add(Path.Combine(wj, "Buchungen.xml"),
                new[] { "Id", "KontoNr", "Belegdatum", "BelegNr", "HerkunftsKz", "Waehrung", "GegenkontoNr", "EingegUmsatz", "EingegSollHabenKz", "UmsatzSoll", "UmsatzHaben", "DigiBelegVerknuepft", "DigiBelegSource", "DigiBelegId", "Erstattungsstaat", "StapelNr", "Text" },
                id.ToString(), kontoNr, belegdatum.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), belegNr, "IRW", waehrung, gegenkontoNr, amount, sollHaben,
                sollHaben == "S" ? amount : "0,00", sollHaben == "H" ? amount : "0,00", "0", string.Empty, string.Empty, erstattungsstaat, string.Empty, string.Empty);
            return id;
        }

        /// <summary>Sets the client's industry (WZ key) in its e-balance data.</summary>
        public void Ebilanz(string branchenschluessel)
        {
            File.Delete(Path.Combine(this.dataPath, "Ebilanz.xml"));
            this.Add("Ebilanz.xml", new[] { "Branchenschluessel" }, branchenschluessel);
        }

        /// <summary>An industry value of the industry report: the KPI's value in the industry for the year.</summary>
        public void Branchenwert(string branchenschluessel, string bezeichnung, int jahr, string kennzahl, decimal wert)
        {
            this.Add("Branchenwerte.xml", new[] { "Branchenschluessel", "Bezeichnung", "Jahr", "Kennzahl", "Wert" },
                branchenschluessel, bezeichnung, jahr.ToString(CultureInfo.InvariantCulture), kennzahl, wert.ToString(CultureInfo.InvariantCulture));
        }

        private void Add(string file, string[] columns, params string[] values)
        {
            string path = Path.Combine(this.dataPath, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            var set = new DataSet("IRW");
            if (File.Exists(path))
            {
                set.ReadXml(path, XmlReadMode.ReadSchema);
            }
            else
            {
                var table = set.Tables.Add("DataTable");
                foreach (string column in columns)
                {
                    table.Columns.Add(column, typeof(string));
                }
            }

            set.Tables[0].Rows.Add(values);
            set.WriteXml(path, XmlWriteMode.WriteSchema);
        }
    }
}
