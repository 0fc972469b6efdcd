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
    /// The analysis settings, kept in the case store's table "Einstellungen" (key, value; lists as
    /// ';'-separated invariant numbers). Unset settings give the defaults the settings pages use
    /// themselves when they run without the service.
    /// </summary>
    [Service(typeof(IAnseSettingsService))]
    public class AnseSettingsService : IAnseSettingsService
    {
        private const string KbAbc = "KbAbc";
        private const string KbErfolg = "KbErfolg";
        private const string AuswData = "AuswData";
        private const string ProzChange = "ProzChange";

        public RaltevanServiceResultValueBase<IList<decimal>> GetKbAbcEinst()
        {
            return new RaltevanServiceResultValueBase<IList<decimal>>(ReadList(KbAbc, 3, 10.0m, Decimal.Parse));
        }

        public void SetKbAbcEinst(IList<decimal> settings)
        {
            Write(KbAbc, Join(settings));
        }

        public RaltevanServiceResultValueBase<IList<decimal>> GetKbErfolgEinst()
        {
            return new RaltevanServiceResultValueBase<IList<decimal>>(ReadList(KbErfolg, 3, 10.0m, Decimal.Parse));
        }

        public void SetKbErfolgEinst(IList<decimal> settings)
        {
            Write(KbErfolg, Join(settings));
        }

        public RaltevanServiceResultValueBase<IList<int>> GetAuswDataEinst()
        {
            return new RaltevanServiceResultValueBase<IList<int>>(ReadList(AuswData, 8, 1, int.Parse));
        }

        public void SetAuswDataEinst(IList<int> settings)
        {
            Write(AuswData, Join(settings));
        }

        public RaltevanServiceResultValueBase<int> GetProzChangeValues()
        {
            return new RaltevanServiceResultValueBase<int>(ReadList(ProzChange, 1, 0, int.Parse)[0]);
        }

        public void SetProzChangeValues(int value)
        {
            Write(ProzChange, value.ToString(CultureInfo.InvariantCulture));
        }

        private static string Join<T>(IEnumerable<T> values) where T : IFormattable
        {
            return string.Join(";", (values ?? Enumerable.Empty<T>()).Select(value => value.ToString(null, CultureInfo.InvariantCulture)));
        }

        private static IList<T> ReadList<T>(string key, int count, T defaultValue, Func<string, IFormatProvider, T> parse)
        {
            DataRow row = AnseCaseStore.Read().Tables["Einstellungen"].Rows.Find(key);
            string[] parts = (row?["Wert"] as string)?.Split(';');
            if (parts == null || parts.Length != count)
            {
                return Enumerable.Repeat(defaultValue, count).ToList();
            }
            return parts.Select(part => parse(part, CultureInfo.InvariantCulture)).ToList();
        }

        private static void Write(string key, string value)
        {
            AnseCaseStore.Change(data =>
            {
                DataTable table = data.Tables["Einstellungen"];
                DataRow row = table.Rows.Find(key) ?? table.Rows.Add(key);
                row["Wert"] = value;
                return 0;
            });
        }

        // Not part of the jobs built so far.
        public dynamic CheckAccountsCount(params dynamic[] args) { throw NotYet(); }
        public dynamic GetActualValues(params dynamic[] args) { throw NotYet(); }
        public dynamic SetActualValues(params dynamic[] args) { throw NotYet(); }
        public dynamic GetBwaEinst(params dynamic[] args) { throw NotYet(); }
        public dynamic SetBwaEinst(params dynamic[] args) { throw NotYet(); }
        public dynamic GetMeldungsValues(params dynamic[] args) { throw NotYet(); }
        public dynamic SetMeldungsValues(params dynamic[] args) { throw NotYet(); }

        private static NotSupportedException NotYet()
        {
            return new NotSupportedException("This setting is not built yet.");
        }
    }
}
