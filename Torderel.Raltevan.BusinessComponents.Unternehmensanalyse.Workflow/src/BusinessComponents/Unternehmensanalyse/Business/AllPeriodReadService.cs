using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Torderel.Framework.PlugInModel;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;
using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Business
{
    /// <summary>
    /// The periods of the analysis in the case store (table "Zeitraeume"). A period is known by
    /// its dates (yyyyMMdd) and its HiLoKey ((period set << 16) + status * 100 + version number).
    /// </summary>
    [Service(typeof(IAllPeriodReadService))]
    public class AllPeriodReadService : IAllPeriodReadService
    {
        private const int StatusFactor = 100;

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

        /// <summary>
        /// Gives the periods "from;to;hilokey" (joined by '|') the name. 0: renamed, 1: a period is
        /// not there, 2: it could not be saved, -1: invalid input.
        /// </summary>
        public int RenamePeriodsInWinPart(string periods, string bezeichnung)
        {
            if (string.IsNullOrEmpty(periods) || string.IsNullOrEmpty(bezeichnung))
            {
                return -1;
            }
            int[][] keys = periods.Split('|').Select(period => period.Split(';').Select(value => int.TryParse(value, out int number) ? number : 0).ToArray()).ToArray();
            if (keys.Any(key => key.Length != 3 || key.Contains(0)))
            {
                return -1;
            }

            try
            {
                return AnseCaseStore.Change(data =>
                {
                    DataRow[] rows = keys.Select(key => Periods(data).FirstOrDefault(row => (int)row["DateFrom"] == key[0]
                        && (int)row["DateTo"] == key[1] && (int)row["HiLoKey"] == key[2])).ToArray();
                    if (rows.Contains(null))
                    {
                        return 1;
                    }
                    foreach (DataRow row in rows)
                    {
                        row["Bezeichnung"] = bezeichnung;
                    }
                    return 0;
                });
            }
            catch (System.IO.IOException)
            {
                return 2;
            }
        }

        /// <summary>"dd.MM.yyyy" as yyyyMMdd (month 13 stays, it stands for the closing entries); 0 when it is no such date.</summary>
        public int DateFormattedToNumber(string date)
        {
            if (date == null || date.Length != 10 || date[2] != '.' || date[5] != '.'
                || !int.TryParse(date.Substring(0, 2), out int day) || !int.TryParse(date.Substring(3, 2), out int month) || !int.TryParse(date.Substring(6, 4), out int year))
            {
                return 0;
            }
            return year * 10000 + month * 100 + day;
        }

        /// <summary>
        /// The HiLoKey of a period list's level letter (u 0, I 1, P 2, F 3, H 4, h 11, s 21), version ("jahr") and period
        /// set fields, the way the individual analyses read it from the list.
        /// </summary>
        public int GetHiLoKeyFromStrings(string level, string version, string periodSet)
        {
            int hiLoLevel = string.IsNullOrEmpty(level) ? -1 : "uIPFH".IndexOf(level[0]);
            if (level == "h") hiLoLevel = 11;
            if (level == "s") hiLoLevel = 21;
            if (hiLoLevel < 0 || !int.TryParse(version, out int versionNumber) || !int.TryParse(periodSet, out int set) || versionNumber < 0 || versionNumber >= StatusFactor)
            {
                return 0;
            }
            return (set << 16) + hiLoLevel * StatusFactor + versionNumber;
        }

        /// <summary>
        /// Copies the period (source dates and key) to the target dates and key under the name: 0 copied, 3 the target
        /// version is taken already, 2 it could not be saved, -1 invalid input or no such source period. The mode (1 copy,
        /// 2 next year, 3 given dates), billing status and target year are the dialog's; the store keeps none of them.
        /// </summary>
        public int CreateCopyPeriodInWinPart(int sourceDateFrom, int sourceDateTo, int sourceHiLoKey, int dateFrom, int dateTo, int hiLoKey,
            int abrStatus, string bezeichnung, int mode, int setToValue)
        {
            if (hiLoKey <= 0 || dateFrom <= 0 || dateTo <= dateFrom || string.IsNullOrEmpty(bezeichnung))
            {
                return -1;
            }

            try
            {
                return AnseCaseStore.Change(data =>
                {
                    DataRow source = Periods(data).FirstOrDefault(row => (int)row["DateFrom"] == sourceDateFrom && (int)row["DateTo"] == sourceDateTo && (int)row["HiLoKey"] == sourceHiLoKey);
                    if (source == null)
                    {
                        return -1;
                    }
                    if (Periods(data).Any(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo && (int)row["HiLoKey"] == hiLoKey))
                    {
                        return 3;
                    }
                    int id = Periods(data).Max(row => (int)row["Id"]) + 1;
                    data.Tables["Zeitraeume"].Rows.Add(id, dateFrom, dateTo, hiLoKey, source["Customizing"], bezeichnung, source["Dialog"]);
                    return 0;
                });
            }
            catch (System.IO.IOException)
            {
                return 2;
            }
        }

        /// <summary>
        /// The month addition's data: table "Monate" (the one-month periods: DateFrom, DateTo, HiLoKey, Bezeichnung,
        /// Auswahl) and table "Zeitraeume" (the longer periods the months can be added up to).
        /// </summary>
        public DataSet GetMonthAdditionDataSet()
        {
            var result = new DataSet("MonthAddition");
            DataTable months = result.Tables.Add("Monate");
            DataTable years = result.Tables.Add("Zeitraeume");
            foreach (DataTable table in result.Tables)
            {
                table.Columns.Add("DateFrom", typeof(int));
                table.Columns.Add("DateTo", typeof(int));
                table.Columns.Add("HiLoKey", typeof(int));
                table.Columns.Add("Bezeichnung", typeof(string));
            }
            months.Columns.Add("Auswahl", typeof(bool));
            foreach (DataRow row in Periods(AnseCaseStore.Read()).OrderBy(row => (int)row["DateFrom"]))
            {
                bool oneMonth = (int)row["DateFrom"] % 100 == 1 && (int)row["DateFrom"] / 100 == (int)row["DateTo"] / 100;
                DataRow added = (oneMonth ? months : years).Rows.Add(row["DateFrom"], row["DateTo"], row["HiLoKey"], row["Bezeichnung"]);
                if (oneMonth)
                {
                    added["Auswahl"] = false;
                }
            }
            return result;
        }

        /// <summary>
        /// The automatic addition of the first <paramref name="monthCount"/> months of the period from..to:
        /// "1@from;to;status;version@from|to|version" for a new period, "2@..." when a period of these dates and status
        /// exists already (its version); empty when the months are not all there with one status or outside the period.
        /// </summary>
        public string GetMonthAddtionAutomaticDatasForAddition(DataSet dataSource, int dateFrom, int dateTo, int monthCount)
        {
            if (dataSource == null || dataSource.Tables["Monate"] == null || monthCount < 1 || dateFrom % 100 != 1)
            {
                return string.Empty;
            }
            DateTime first = new DateTime(dateFrom / 10000, dateFrom / 100 % 100, 1);
            DateTime last = first.AddMonths(monthCount).AddDays(-1);
            int lastDate = last.Year * 10000 + last.Month * 100 + last.Day;
            if (lastDate > dateTo)
            {
                return string.Empty;
            }
            DataRow[] months = dataSource.Tables["Monate"].Rows.Cast<DataRow>().Where(row => (int)row["DateFrom"] >= dateFrom && (int)row["DateTo"] <= lastDate).ToArray();
            int[] statuses = months.Select(row => ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor).Distinct().ToArray();
            if (months.Select(row => (int)row["DateFrom"]).Distinct().Count() != monthCount || statuses.Length != 1)
            {
                return string.Empty;
            }

            int status = statuses[0];
            DataRow existing = Periods(AnseCaseStore.Read()).FirstOrDefault(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == lastDate
                && ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor == status);
            int version = existing != null ? (int)existing["HiLoKey"] % StatusFactor : GetNextFreeVersionnumber(dateFrom, lastDate, status * StatusFactor);
            return string.Format(CultureInfo.InvariantCulture, "{0}@{1};{2};{3};{4}@{1}|{2}|{4}", existing != null ? 2 : 1, dateFrom, lastDate, status, version);
        }

        /// <summary>
        /// Adds the months up to the period (target "from;to;status;version"): 0 done, 476 wrong period data, 477 no
        /// free version, 475 it could not be saved. A period of the target exists: overwritten it takes the name,
        /// else the addition gets the next free version. The option (the dialog's index 2) changes nothing in the store.
        /// </summary>
        public int DoMonthAddtionAutomatic(string target, string dateFrom, string dateTo, int version, string bezeichnung, bool option, bool overwrite)
        {
            string[] targetInfo = (target ?? string.Empty).Split(';');
            if (targetInfo.Length < 4 || !int.TryParse(dateFrom, out int from) || !int.TryParse(dateTo, out int to)
                || !int.TryParse(targetInfo[2], out int status) || to <= from || string.IsNullOrEmpty(bezeichnung))
            {
                return 476;
            }
            return AddUpMonths(from, to, status, version, bezeichnung, overwrite);
        }

        /// <summary>
        /// The individual addition of the months ticked ("Auswahl") in table "Monate": the same answer as the automatic
        /// one, its last part the months "from|to|key" joined by ';'. result: 479 fewer than two months, 478 a month
        /// ticked twice, 476 months of different status.
        /// </summary>
        public string GetMonthAddtionindividualDatasForAddition(DataSet dataSource, ref int result)
        {
            DataRow[] months = dataSource?.Tables["Monate"]?.Rows.Cast<DataRow>().Where(row => row["Auswahl"] is bool chosen && chosen)
                .OrderBy(row => (int)row["DateFrom"]).ToArray() ?? new DataRow[0];
            result = months.Length < 2 ? 479
                : months.Select(row => (int)row["DateFrom"]).Distinct().Count() != months.Length ? 478
                : months.Select(row => ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor).Distinct().Count() != 1 ? 476 : 0;
            if (result != 0)
            {
                return string.Empty;
            }

            int dateFrom = (int)months[0]["DateFrom"];
            int dateTo = (int)months[months.Length - 1]["DateTo"];
            int status = ((int)months[0]["HiLoKey"] & 0xFFFF) / StatusFactor;
            DataRow existing = Periods(AnseCaseStore.Read()).FirstOrDefault(row => (int)row["DateFrom"] == dateFrom && (int)row["DateTo"] == dateTo
                && ((int)row["HiLoKey"] & 0xFFFF) / StatusFactor == status);
            int version = existing != null ? (int)existing["HiLoKey"] % StatusFactor : GetNextFreeVersionnumber(dateFrom, dateTo, status * StatusFactor);
            return string.Format(CultureInfo.InvariantCulture, "{0}@{1};{2};{3};{4}@{5}", existing != null ? 2 : 1, dateFrom, dateTo, status, version,
                string.Join(";", months.Select(row => row["DateFrom"] + "|" + row["DateTo"] + "|" + row["HiLoKey"])));
        }

        /// <summary>Adds the chosen months (see <see cref="GetMonthAddtionindividualDatasForAddition"/>) up to the target period.</summary>
        public int DoMonthAddtionIndividual(string target, string months, string bezeichnung, bool overwrite)
        {
            string[] targetInfo = (target ?? string.Empty).Split(';');
            if (targetInfo.Length < 4 || string.IsNullOrEmpty(months) || !int.TryParse(targetInfo[0], out int from) || !int.TryParse(targetInfo[1], out int to)
                || !int.TryParse(targetInfo[2], out int status) || !int.TryParse(targetInfo[3], out int version) || to <= from || string.IsNullOrEmpty(bezeichnung))
            {
                return 476;
            }
            return AddUpMonths(from, to, status, version, bezeichnung, overwrite);
        }

        private int AddUpMonths(int from, int to, int status, int version, string bezeichnung, bool overwrite)
        {
            try
            {
                return AnseCaseStore.Change(data =>
                {
                    DataRow existing = Periods(data).FirstOrDefault(row => (int)row["DateFrom"] == from && (int)row["DateTo"] == to && (int)row["HiLoKey"] == status * StatusFactor + version);
                    if (existing != null && overwrite)
                    {
                        existing["Bezeichnung"] = bezeichnung;
                        return 0;
                    }
                    int free = existing == null ? version : GetNextFreeVersionnumber(from, to, status * StatusFactor);
                    if (free <= 0)
                    {
                        return 477;
                    }
                    int id = Periods(data).Max(row => (int)row["Id"]) + 1;
                    data.Tables["Zeitraeume"].Rows.Add(id, from, to, status * StatusFactor + free, 0, bezeichnung, 0);
                    return 0;
                });
            }
            catch (System.IO.IOException)
            {
                return 475;
            }
        }

        /// <summary>A yyyyMMdd date as "dd.MM.yyyy"; the text as it is when it is no such date.</summary>
        public string GetDateAsString(string date)
        {
            return date != null && date.Length == 8 && int.TryParse(date, out _) ? date.Substring(6, 2) + "." + date.Substring(4, 2) + "." + date.Substring(0, 4) : date;
        }

        /// <summary>The name of a period status (the level of the HiLoKey).</summary>
        public string GetAnseStatusTextFromStatus(string status)
        {
            switch (status)
            {
                case "1": return "Ist";
                case "2": return "Plan";
                case "3": return "Prognose";
                case "4": return "Hochrechnung";
                default: return status;
            }
        }

        private static System.Collections.Generic.IEnumerable<DataRow> Periods(DataSet data)
        {
            return data.Tables["Zeitraeume"].Rows.Cast<DataRow>();
        }

        /// <summary>
        /// The fiscal years of the client's accounting (IRW) that start within the limits (yyyyMMdd, -1: no limit),
        /// oldest first; table 0 columns: from, to (texts yyyyMMdd), booked up to, currency, areas, enabled, fiscal year.
        /// </summary>
        public RaltevanServiceResultValueBase<DataSet> GetAllIrwYears(int dateFrom, int dateTo)
        {
            var data = new DataSet("IrwJahre");
            DataTable years = data.Tables.Add("LfdYearAll");
            years.Columns.Add("DateFrom", typeof(string));
            years.Columns.Add("DateTo", typeof(string));
            years.Columns.Add("GebuchtBis", typeof(int));
            years.Columns.Add("Waehrung", typeof(string));
            years.Columns.Add("Bereiche", typeof(int));
            years.Columns.Add("Enabled", typeof(int));
            years.Columns.Add("Jahr", typeof(int));
            IList<IIrwPeriodData> irwYears = new IrwPeriodDataService().GetDatas().Value;
            foreach (IIrwPeriodData year in irwYears.Where(year => (dateFrom < 0 || year.DateFrom >= dateFrom) && (dateTo < 0 || year.DateFrom <= dateTo)).OrderBy(year => year.DateFrom))
            {
                int bookedUpTo = year.ListBereichsDaten?.Select(area => area.BereichMaxDate).DefaultIfEmpty(0).Max() ?? 0;
                years.Rows.Add(year.DateFrom.ToString(CultureInfo.InvariantCulture), year.DateTo.ToString(CultureInfo.InvariantCulture),
                    bookedUpTo, year.Currency, year.AnzahlBereiche, year.Enabled ? 1 : 0, year.DateFrom / 10000);
            }
            return new RaltevanServiceResultValueBase<DataSet>(data);
        }

        /// <summary>
        /// Whether the periods ("from,to,HiLoKey;" each) exist: "1" when all do, else a flag (1|0) per period,
        /// comma-separated. The id of the analysis asking is not needed for the check.
        /// </summary>
        public RaltevanServiceResultValueBase<string> ExistPeriods(int zmsdId, string periods)
        {
            DataRow[] stored = Periods(AnseCaseStore.Read()).ToArray();
            var flags = new List<string>();
            foreach (string entry in (periods ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int[] parts = entry.Split(',').Select(part => int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0).ToArray();
                bool exists = parts.Length == 3 && stored.Any(row => (int)row["DateFrom"] == parts[0] && (int)row["DateTo"] == parts[1] && (int)row["HiLoKey"] == parts[2]);
                flags.Add(exists ? "1" : "0");
            }
            return new RaltevanServiceResultValueBase<string>(flags.All(flag => flag == "1") ? "1" : string.Join(",", flags));
        }
    }
}
