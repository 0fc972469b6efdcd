/*
 * Prepares the single-row start values of the new-case dialog and adds the confirmed case to the
 * case store's Faelle table. Both steps use NextCaseNumber, the highest case number plus one.
 * ResultsToWin computes it again inside the store change, so the number shown in the dialog is
 * only a proposal.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// Start values of the "new case" dialog and the creation of the case in the case store.
    /// </summary>
    [Service(typeof(IFallNeuDataService))]
    public class FallNeuDataService : IFallNeuDataService
    {
        public RaltevanServiceResultValueBase<DataSet> GetDatas()
        {
            var data = new DataSet("FallNeu");
            DataTable table = data.Tables.Add("FallNeu");
            table.Columns.Add("Bilanzjahr", typeof(int));
            table.Columns.Add("KlientName", typeof(string));
            table.Columns.Add("Mandant", typeof(string));
            table.Columns.Add("Klient", typeof(int));
            table.Columns.Add("Hauptart", typeof(int));
            table.Columns.Add("Fallnummer", typeof(int));
            table.Columns.Add("NukoAusgeben", typeof(int));
            table.Columns.Add("Text", typeof(string));

            int nextCase = NextCaseNumber(AnseCaseStore.Read());
            // The last closed year is proposed.
            table.Rows.Add(DateTime.Today.Year - 1, string.Empty, string.Empty, 0, 0, nextCase, 0, string.Empty);
            return new RaltevanServiceResultValueBase<DataSet>(data);
        }

        public string ResultsToWin(int bilanzjahr, int mandant, int klient, string klientName)
        {
            // Klient may be 0; only Bilanzjahr and Mandant must be positive.
            if (bilanzjahr <= 0 || mandant <= 0)
            {
                return "Bilanzjahr und Mandant müssen angegeben sein.";
            }

            return AnseCaseStore.Change(data =>
            {
                DataTable faelle = data.Tables["Faelle"];
                // There is one case per Mandant, Klient and Bilanzjahr; a duplicate returns the
                // message and adds nothing.
                bool exists = faelle.Rows.Cast<DataRow>().Any(row =>
                    (int)row["Mandant"] == mandant && (int)row["Klient"] == klient && (int)row["Bilanzjahr"] == bilanzjahr);
                if (exists)
                {
                    return string.Format(CultureInfo.CurrentCulture, "Für Mandant {0} besteht schon ein Fall zum Bilanzjahr {1}.", mandant, bilanzjahr);
                }

                // The values follow the column order of the Faelle table, and the lambda's empty
                // text marks success.
                faelle.Rows.Add(NextCaseNumber(data), mandant, klient, klientName ?? string.Empty, bilanzjahr);
                return string.Empty;
            });
        }

        private static int NextCaseNumber(DataSet data)
        {
            DataTable faelle = data.Tables["Faelle"];
            // Gaps are not refilled: numbers 3 and 7 give 8, and an empty table gives 1.
            return faelle.Rows.Count == 0 ? 1 : faelle.Rows.Cast<DataRow>().Max(row => (int)row["Fallnummer"]) + 1;
        }
    }
}
