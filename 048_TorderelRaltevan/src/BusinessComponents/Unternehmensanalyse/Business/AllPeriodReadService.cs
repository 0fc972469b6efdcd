using System;
using System.Data;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The periods of the analysis in the case store (table "Zeitraeume"). A period is known by
    /// its dates (yyyyMMdd) and its HiLoKey (status * 1000 + version number).
    /// </summary>
    [Service(typeof(IAllPeriodReadService))]
    public class AllPeriodReadService : IAllPeriodReadService
    {
        private const int StatusFactor = 1000;

        public int GetHiLoKeyFromDateAndStatus(int dateFrom, int dateTo, int status, int versionNumber)
        {
            // Without both dates, a known status and a version of 1..999 there is no key.
            if (dateFrom <= 0 || dateTo <= 0 || (status != 1 && status != 2) || versionNumber < 1 || versionNumber >= StatusFactor)
            {
                return 0;
            }
            return status * StatusFactor + versionNumber;
        }

        public bool ExistPeriod(int exceptPeriod, int dateFrom, int dateTo, int hiLoKey)
        {
            return Periods(AnseCaseStore.Read()).Any(row => (int)row["Id"] != exceptPeriod
                && (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] == hiLoKey);
        }

        public int GetNextFreeVersionnumber(int dateFrom, int dateTo, int hiLoKey)
        {
            int status = hiLoKey / StatusFactor;
            int[] used = Periods(AnseCaseStore.Read())
                .Where(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] / StatusFactor == status)
                .Select(row => (int)row["HiLoKey"] % StatusFactor).ToArray();
            for (int version = 1; version < StatusFactor; version++)
            {
                // 50, 70 and 80 are reserved versions (see the period dialogs' checks).
                if (version != 50 && version != 70 && version != 80 && !used.Contains(version))
                {
                    return version;
                }
            }
            return 0;
        }

        /// <summary>0: created, 1: the period exists already, 2: it could not be saved, -1: invalid input.</summary>
        public int CreatePeriodInWinPart(int dateFrom, int dateTo, int hiLoKey, int customizingNumber, string bezeichnung, int parentDialog)
        {
            if (hiLoKey <= 0 || dateFrom <= 0 || dateTo <= dateFrom)
            {
                return -1;
            }

            try
            {
                return AnseCaseStore.Change(data =>
                {
                    DataTable periods = data.Tables["Zeitraeume"];
                    if (Periods(data).Any(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] == hiLoKey))
                    {
                        return 1;
                    }
                    int id = periods.Rows.Count == 0 ? 1 : Periods(data).Max(row => (int)row["Id"]) + 1;
                    periods.Rows.Add(id, dateFrom, dateTo, hiLoKey, customizingNumber, bezeichnung ?? string.Empty, parentDialog);
                    return 0;
                });
            }
            catch (System.IO.IOException)
            {
                return 2;
            }
        }

        private static System.Collections.Generic.IEnumerable<DataRow> Periods(DataSet data)
        {
            return data.Tables["Zeitraeume"].Rows.Cast<DataRow>();
        }

        // Not part of the jobs built so far (renaming, copying and the month addition of periods).
        public dynamic RenamePeriodsInWinPart(params dynamic[] args) { throw NotYet(); }
        public dynamic DateFormattedToNumber(params dynamic[] args) { throw NotYet(); }
        public dynamic GetHiLoKeyFromStrings(params dynamic[] args) { throw NotYet(); }
        public dynamic ExistPeriods(params dynamic[] args) { throw NotYet(); }
        public dynamic GetAllIrwYears(params dynamic[] args) { throw NotYet(); }
        public dynamic GetMonthAddtionAutomaticDatasForAddition(params dynamic[] args) { throw NotYet(); }
        public dynamic DoMonthAddtionAutomatic(params dynamic[] args) { throw NotYet(); }
        public dynamic DoMonthAddtionIndividual(params dynamic[] args) { throw NotYet(); }
        public dynamic GetDateAsString(params dynamic[] args) { throw NotYet(); }
        public dynamic GetAnseStatusTextFromStatus(params dynamic[] args) { throw NotYet(); }
        public dynamic GetMonthAdditionDataSet(params dynamic[] args) { throw NotYet(); }
        public dynamic CreateCopyPeriodInWinPart(params dynamic[] args) { throw NotYet(); }
        public string GetMonthAddtionindividualDatasForAddition(DataSet dataSource, ref int result) { throw NotYet(); }

        private static NotSupportedException NotYet()
        {
            return new NotSupportedException("This period function is not built yet.");
        }
    }
}
