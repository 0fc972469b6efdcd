using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The debtor (DRD return) data of the client's accounting (IRW data folder): the open balance of each debtor
    /// account ("number name"), from the postings on it or against it dated up to the end of the cockpit's newest year.
    /// Debtors are the personal accounts 1·10^n to 7·10^n-1, n the length of the general ledger accounts (Mandant.xml,
    /// SachkontenExtendedLaenge). The client takes part in open items (OPOS) where it keeps debtor accounts.
    /// </summary>
    [Service(typeof(IIrwDrdDataService))]
    public class IrwDrdDataService : IIrwDrdDataService
    {
        private bool debitorenkonten;

        public bool ReadDrdRueckDatas(ICompleteCockPitData completeCockPitData)
        {
            IDictionary<string, decimal> debitoren = completeCockPitData?.CockpitDataSources?.DictDebitorData;
            string path = IrwPeriodDataService.IrwDataPath;
            DataTable years = path == null ? null : IrwPeriodDataService.ReadTable(Path.Combine(path, "Wirtschaftsjahre.xml"));
            if (debitoren == null || years == null)
            {
                return false;
            }

            int stichtag = completeCockPitData.CockpitDataSources.DictOfWJData.Values.Select(year => year.DateTo).DefaultIfEmpty(int.MaxValue).Max();
            var namen = new Dictionary<int, string>();
            var salden = new Dictionary<int, decimal>();
            foreach (DataRow wj in years.Rows)
            {
                string folder = Path.Combine(path, (string)wj["Wj"]);
                DataTable mandant = IrwPeriodDataService.ReadTable(Path.Combine(folder, "Mandant.xml"));
                int von = (int)Math.Pow(10, mandant?.Rows.Count > 0 && int.TryParse(mandant.Rows[0]["SachkontenExtendedLaenge"] as string, out int laenge) ? laenge : 4);
                bool Debitor(object konto, out int nr) => int.TryParse(konto as string, out nr) && nr >= von && nr < 7 * von;
                foreach (DataRow konto in Rows(Path.Combine(folder, "Kontoblatt.xml")))
                {
                    if (Debitor(konto["KontoNr"], out int nr))
                    {
                        namen[nr] = konto["Beschriftung"] as string;
                    }
                }

                foreach (DataRow posting in Rows(Path.Combine(folder, "Buchungen.xml")).Where(row => CockPitDatenService.Date(row["Belegdatum"] as string) <= stichtag))
                {
                    decimal soll = CockPitDatenService.Amount(posting["UmsatzSoll"]) - CockPitDatenService.Amount(posting["UmsatzHaben"]);
                    if (Debitor(posting["KontoNr"], out int nr))
                    {
                        salden[nr] = (salden.TryGetValue(nr, out decimal saldo) ? saldo : 0m) + soll;
                    }

                    if (Debitor(posting["GegenkontoNr"], out nr))
                    {
                        salden[nr] = (salden.TryGetValue(nr, out decimal saldo) ? saldo : 0m) - soll;
                    }
                }
            }

            this.debitorenkonten = namen.Count > 0 || salden.Count > 0;
            debitoren.Clear();
            foreach (KeyValuePair<int, decimal> saldo in salden.Where(pair => pair.Value != 0m).OrderBy(pair => pair.Key))
            {
                debitoren[(saldo.Key + " " + (namen.TryGetValue(saldo.Key, out string name) ? name : string.Empty)).Trim()] = saldo.Value;
            }

            return true;
        }

        /// <summary>1 where the client keeps debtor accounts (as of the last read), else 0.</summary>
        public int CheckOposTeilnahme()
        {
            return this.debitorenkonten ? 1 : 0;
        }

        private static IEnumerable<DataRow> Rows(string file)
        {
            return IrwPeriodDataService.ReadTable(file)?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>();
        }
    }
}
