/*
 * Builds HTML evaluation reports for one application or for a whole package and writes them as
 * UTF-8 files. It also passes the personal-data export on to the data manager. Both HTML reports
 * start with Begin, add one section per application through AppendAntrag (a receipt table plus
 * sums per currency) and end with Write, which closes the document and saves it. Services are
 * fetched from the work item each time they are used, and every text taken from the data is
 * HTML-encoded before it goes into the markup.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;

    /// <summary>
    /// The evaluation reports: an HTML file listing a package's applications (or one application)
    /// with their receipts, amounts and refundable VAT per currency, and the export of the
    /// client's personal data. Each returns the file written.
    /// </summary>
    [Service(typeof(IAuswertungen))]
    public class Auswertungen : IAuswertungen
    {
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public Auswertungen([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        private IDataManager Data => this.workItem.Services.Get<IDataManager>(true);

        public string ErzeugeAuswertungFuerAntrag(string dateinameUndPfadFuerAuswertung, int antragId)
        {
            var antrag = this.Data.ReadSingleVATRefundApplication(antragId);
            // An unknown id raises an argument error instead of producing an empty report, so no
            // file is written.
            if (antrag == null)
            {
                throw new ArgumentException("No application " + antragId.ToString(CultureInfo.InvariantCulture), nameof(antragId));
            }

            var html = Begin("Auswertung Antrag " + this.Data.GetAntragName(antragId));
            this.AppendAntrag(html, antrag);
            return Write(dateinameUndPfadFuerAuswertung, html);
        }

        public string ErzeugeAuswertungFuerPaket(string dateinameUndPfadFuerAuswertung, int paketId)
        {
            var data = this.Data;
            var paket = data.ReadSingleVATRefundApplicationPackage(paketId);
            if (paket == null)
            {
                throw new ArgumentException("No package " + paketId.ToString(CultureInfo.InvariantCulture), nameof(paketId));
            }

            var html = Begin("Auswertung Antragspaket " + paket.PaketName);
            // Dates use the current culture. An unsent package shows "<offen>", already escaped
            // here because format arguments are not encoded. Validiert reads ja whenever a
            // validation version is stored.
            html.AppendFormat(CultureInfo.CurrentCulture, "<p>Notiz: {0}<br/>Übermittelt am: {1}<br/>Validiert: {2}</p>\n",
                Encode(paket.Notiz), paket.SentDateTime?.ToString("g", CultureInfo.CurrentCulture) ?? "&lt;offen&gt;", paket.PaketValidierungErfolgreichMitVersion.HasValue ? "ja" : "nein");
            // Applications are ordered by country code and then by id, so the report order stays
            // the same from run to run.
            foreach (var antrag in data.ReadAntraegeFuerPaket(paketId).OrderBy(a => a.IdCountryIsoCode).ThenBy(a => a.IdVatRefundApplication))
            {
                this.AppendAntrag(html, antrag);
            }

            return Write(dateinameUndPfadFuerAuswertung, html);
        }

        public string ErzeugeAuswertungPersonenbezogenerDatenFuerAktuellenMandanten(string dateinameUndPfadFuerAuswertung, string mdtNummerIntern, string jahr)
        {
            this.Data.WritePersDataToXmlFile(dateinameUndPfadFuerAuswertung, mdtNummerIntern, jahr);
            return dateinameUndPfadFuerAuswertung;
        }

        private void AppendAntrag(StringBuilder html, IVATRefundApplication antrag)
        {
            var data = this.Data;
            var calc = this.workItem.Services.Get<ICalculationManager>(true);
            // Missing period dates print as empty text. Country, name, reference number and type
            // all pass through Encode.
            html.AppendFormat(CultureInfo.CurrentCulture, "<h2>{0} – {1}</h2>\n<p>Zeitraum: {2} bis {3}<br/>Referenznummer: {4}<br/>Art: {5}</p>\n",
                Encode(antrag.IdCountryIsoCode), Encode(data.GetAntragName(antrag.IdVatRefundApplication)),
                antrag.RefundPeriodStart?.ToShortDateString(), antrag.RefundPeriodEnd?.ToShortDateString(), Encode(antrag.ReferenceNumber), Encode(antrag.Typ));
            html.Append("<table border=\"1\"><tr><th>Datum</th><th>Rechnungsnummer</th><th>Lieferant</th><th>Währung</th><th>Bemessungsgrundlage</th><th>Steuer</th><th>Abziehbar</th><th>Erstattungsfähig</th></tr>\n");
            var belege = data.ReadBelegeFuerAntrag(antrag.IdVatRefundApplication);
            var copy = this.workItem.Services.Get<IObjectCopyManager>(true);
            // Receipts without an issuing date come first, because OrderBy places a null nullable
            // value before any value.
            foreach (var beleg in belege.OrderBy(b => b.IssuingDate))
            {
                // Amounts use N2 in the current culture, e.g. 1234.5 becomes 1.234,50 under German
                // settings, and null amounts print empty. The refundable amount comes from the
                // calculation manager and is printed in its default format.
                html.AppendFormat(CultureInfo.CurrentCulture, "<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3}</td><td>{4:N2}</td><td>{5:N2}</td><td>{6:N2}</td><td>{7}</td></tr>\n",
                    beleg.IssuingDate?.ToShortDateString(), Encode(beleg.ReferenceNumber), Encode(copy.GetSupplierString(beleg.IdSupplier)), Encode(beleg.CurrencyDocument),
                    beleg.TaxableAmount, beleg.VatAmount, beleg.DeductibleVatAmount, calc.GetErstatungsfaehigerVorsteuerbetrag(beleg));
            }

            html.Append("</table>\n");
            // Receipts are summed per document currency. Those without a currency fall into one
            // group with an empty key, and missing amounts count as zero. Example: two EUR
            // receipts with tax 19 and null give "Summe EUR: 2 Belege, Steuer 19,00" under German
            // settings.
            foreach (var sum in belege.GroupBy(b => b.CurrencyDocument ?? string.Empty))
            {
                html.AppendFormat(CultureInfo.CurrentCulture, "<p>Summe {0}: {1} Belege, Steuer {2:N2}, abziehbar {3:N2}</p>\n",
                    Encode(sum.Key), sum.Count(), sum.Sum(b => b.VatAmount ?? 0m), sum.Sum(b => b.DeductibleVatAmount ?? 0m));
            }
        }

        private static StringBuilder Begin(string title)
        {
            // The title is encoded once and fills both the title element and the h1 through the
            // repeated {0}.
            return new StringBuilder().AppendFormat(CultureInfo.InvariantCulture, "<html><head><meta charset=\"utf-8\"/><title>{0}</title></head><body>\n<h1>{0}</h1>\n", Encode(title));
        }

        private static string Write(string file, StringBuilder html)
        {
            html.Append("</body></html>\n");
            // GetFullPath resolves a relative name against the current directory, so even a bare
            // file name yields a folder to create. Encoding.UTF8 writes a byte order mark ahead of
            // the text, which agrees with the meta charset.
            string directory = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(directory);
            File.WriteAllText(file, html.ToString(), Encoding.UTF8);
            return file;
        }

        /// <summary>
        /// Null becomes empty text, so absent fields render as empty cells.
        /// </summary>
        private static string Encode(string text) => WebUtility.HtmlEncode(text ?? string.Empty);
    }
}
