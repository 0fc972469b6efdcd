// Stand-in for the COM currency class DVFWWaehrungen of Torderel.Interop.DVEuFwWkMain003 (the currency table).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003
{
    public interface DVFWWaehrungen
    {
        /// <summary>
        /// Chooses the currencies the key and count calls see: <paramref name="filter"/> 0 = all, 1 = active,
        /// 2 = active foreign currencies (not euro, not of the euro area); <paramref name="ewu"/> != 0 = only EWU
        /// currencies; sorted by <paramref name="sortBy"/>.
        /// </summary>
        void DefineCurrencySet(object filter, int ewu, WKInfoTyp sortBy);

        /// <summary>The ISO keys of the set, each followed by ';'.</summary>
        void GetAllCurrencyKeys(ref string keys);

        void GetNumOfCurrencys(out int count);

        /// <summary>One item of a currency's record (null for an unknown currency).</summary>
        void GetCurrencyInfo(string isoKey, WKInfoTyp info, out object value);

        /// <summary>The items asked for, in their order, as object[] (null for an unknown currency).</summary>
        void GetCurrencyInfos(string isoKey, WKInfoTyp[] infos, ref object values);

        /// <summary>Shows the currency table to edit which currencies are active.</summary>
        void ShowDialog();
    }

    public class DVFWWaehrungenClass : DVFWWaehrungen
    {
        private int filter = 1;
        private bool ewuOnly;
        private WKInfoTyp sortBy = WKInfoTyp.WK_IsoWkz;

        public void DefineCurrencySet(object filter, int ewu, WKInfoTyp sortBy)
        {
            this.filter = filter == null ? 0 : Convert.ToInt32(filter);
            this.ewuOnly = ewu != 0;
            this.sortBy = sortBy;
        }

        private List<Currency> CurrencySet()
        {
            DateTime today = DateTime.Today;
            IEnumerable<Currency> set = CurrencyTable.Data.Currencies;
            if (this.filter == 1) set = set.Where(c => c.Aktiv);
            if (this.filter == 2) set = set.Where(c => c.Aktiv && !c.IsEuroAt(today));
            if (this.ewuOnly) set = set.Where(c => c.EWU);
            Func<Currency, object> key = c => Item(c, this.sortBy == WKInfoTyp.WK_Undef ? WKInfoTyp.WK_IsoWkz : this.sortBy);
            return set.OrderBy(key).ThenBy(c => c.IsoKey, StringComparer.Ordinal).ToList();
        }

        public void GetAllCurrencyKeys(ref string keys)
        {
            keys = string.Concat(CurrencySet().Select(c => c.IsoKey + ";"));
        }

        public void GetNumOfCurrencys(out int count)
        {
            count = CurrencySet().Count;
        }

        public void GetCurrencyInfo(string isoKey, WKInfoTyp info, out object value)
        {
            Currency currency = CurrencyTable.Find(isoKey);
            value = currency == null ? null : Item(currency, info);
        }

        public void GetCurrencyInfos(string isoKey, WKInfoTyp[] infos, ref object values)
        {
            Currency currency = CurrencyTable.Find(isoKey);
            values = currency == null || infos == null ? null : infos.Select(i => Item(currency, i)).ToArray();
        }

        public void ShowDialog()
        {
            using (var dialog = new Dialogs.CurrencyTableDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    CurrencyTable.Save();
            }
        }

        /// <summary>The item in the type the record holds it: bool, int, string, DateTime, short, byte (separator).</summary>
        internal static object Item(Currency c, WKInfoTyp info)
        {
            switch (info)
            {
                case WKInfoTyp.WK_Aktiv: return c.Aktiv;
                case WKInfoTyp.WK_Undef: return 0;
                case WKInfoTyp.WK_IsoWkz: return c.IsoKey;
                case WKInfoTyp.WK_Wkz: return c.Name ?? "";
                case WKInfoTyp.WK_KurzBezeichnung: return c.ShortName ?? "";
                case WKInfoTyp.WK_Symbol: return c.Symbol ?? "";
                case WKInfoTyp.WK_Land: return c.Country ?? "";
                case WKInfoTyp.WK_SymbolTausender: return c.SymbolThousands;
                case WKInfoTyp.WK_SymbolMillionen: return c.SymbolMillions;
                case WKInfoTyp.WK_GueltigBis: return c.ValidUntil;
                case WKInfoTyp.WK_GueltigSeit: return c.ValidSince;
                case WKInfoTyp.WK_LetzterGueltigerBeleg: return c.LastValidBeleg;
                case WKInfoTyp.WK_EWUSeit: return c.EWUSince;
                case WKInfoTyp.WK_Nachkomma: return c.Nachkomma;
                case WKInfoTyp.WK_NachkommaSeparator: return (byte)(string.IsNullOrEmpty(c.Separator) ? ',' : c.Separator[0]);
                case WKInfoTyp.WK_Nachfolge: return c.Nachfolge ?? "";
                case WKInfoTyp.WK_EWU: return c.EWU;
                case WKInfoTyp.WK_Kz122: return c.Kz122;
                default: throw new ArgumentOutOfRangeException(nameof(info), info, "unknown currency item");
            }
        }
    }
}
