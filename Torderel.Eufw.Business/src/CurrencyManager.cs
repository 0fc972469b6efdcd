using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torderel.Eufw.Interface.Business;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Interop.DVEuFwWkMain003;

namespace Torderel.Eufw.Business
{
    /// <summary>
    /// Lists currencies and their details through the COM currency object, caching details per ISO
    /// code for the life of this manager.
    /// </summary>
    [Torderel.Framework.PlugInModel.Service(typeof(ICurrencyManager))]
    public class CurrencyManager : ICurrencyManager
    {
        private DVFWWaehrungen dvfwWaehrungen;
        /// <summary>
        /// The constructor replaces this list; if no active currencies come back the empty list
        /// is kept.
        /// </summary>
        private List<CurrencyInfo> cacheCi = new List<CurrencyInfo>();

        public CurrencyManager()
        {
            // Fills the cache at construction while the field still holds the empty list, so the
            // lookups inside find nothing and add each currency to it before it is replaced by the
            // returned list.
            cacheCi = GetAllCurrencyInfos() as List<CurrencyInfo> ?? cacheCi;
        }

        /// <summary>
        /// Created on first use and reused, so every filter call below changes the currency set of
        /// this one shared object.
        /// </summary>
        public DVFWWaehrungen Currencies
        {
            get
            {
                if (dvfwWaehrungen == null)
                {
                    dvfwWaehrungen = new DVFWWaehrungenClass();
                }
                return dvfwWaehrungen;
            }
        }

        /// <summary>
        /// Defines which currencies later key and count queries see; it must run before those
        /// queries.
        /// </summary>
        void CurrencyFilterToCurrencySet(CurrencyFilter filter)
        {
            InitInterop();

            Currencies.DefineCurrencySet(
                filter.currencyFilterProperties,
                Convert.ToInt32(filter.isEWU),
                WKInfoTyp.WK_IsoWkz
                );
        }

        #region ICurrencyManager Member

        /// <summary>
        /// Gets the all currencykeys.
        /// </summary>
        public IList<string> GetAllCurrencyKeys()
        {
            InitInterop();

            // Default filter selects active currencies.
            var filter = new CurrencyFilter(CurrencyFilterProperties.Aktiv, CurrencyInfoProperties.Aktiv, false);

            return GetAllCurrencyKeys(filter);
        }

        public IList<string> GetAllCurrencyKeys(CurrencyFilter filter)
        {
            InitInterop();
            // The COM call returns keys as one ';'-separated string, for example "EUR;USD;"
            // becomes ["EUR", "USD"].
            var keyString = String.Empty;

            CurrencyFilterToCurrencySet(filter);

            Currencies.GetAllCurrencyKeys(ref keyString);

            // remove last ';'
            if (keyString.EndsWith(";", StringComparison.Ordinal))
            {
                keyString = keyString.Remove(keyString.Length - 1);
            }

            // An empty key string yields null rather than an empty list, so callers must check for
            // null.
            if (string.IsNullOrEmpty(keyString) == false)
            {
                IList<string> list = new List<string>();
                var keys = keyString.Split(';');
                for (var i = 0; i < keys.Length; i++)
                {
                    list.Add(keys[i]);
                }
                return list;
            }

            return null;
        }

        public int GetNumOfCurrencys()
        {
            InitInterop();

            // Counts active currencies, using the same default filter scope as the key listing.
            var filter = new CurrencyFilter(CurrencyFilterProperties.Aktiv, CurrencyInfoProperties.ShortName, false);

            return GetNumOfCurrencys(filter);
        }

        public int GetNumOfCurrencys(CurrencyFilter filter)
        {
            InitInterop();

            CurrencyFilterToCurrencySet(filter);

            int count;
            Currencies.GetNumOfCurrencys(out count);

            return count;
        }

        public IList<CurrencyInfo> GetAllCurrencyInfos()
        {
            InitInterop();

            var filter = new CurrencyFilter(CurrencyFilterProperties.Aktiv, CurrencyInfoProperties.Aktiv, false);

            return GetAllCurrencyInfos(filter);
        }

        public IList<CurrencyInfo> GetAllCurrencyInfos(CurrencyFilter filter)
        {
            InitInterop();

            // GetAllCurrencyKeys applies the same filter again, so this first call has no effect
            // of its own on the result.
            CurrencyFilterToCurrencySet(filter);

            var keylist = GetAllCurrencyKeys(filter);

            if (keylist != null)
            {
                var list = new List<CurrencyInfo>();

                foreach (var k in keylist)
                {
                    list.Add(GetCurrencyInfoIntern(k));
                }

                return list;
            }

            return null;
        }

        /// <summary>
        /// Returns the cached entry if one matches by ISO code; otherwise fetches all fields in one
        /// COM call and caches the result.
        /// </summary>
        private CurrencyInfo GetCurrencyInfoIntern(string IsoCode)
        {
            var ci = cacheCi.Find(fi =>
            {
                // Exact, case-sensitive comparison; a code differing only in case misses the cache
                // and is fetched and stored again.
                if (fi.IsoKey.Equals(IsoCode))
                    return true;
                return false;
            });

            if (ci != null)
                return ci;

            ci = new CurrencyInfo();

            // The order of this array fixes the index of each value below; both must change
            // together.
            var com = new WKInfoTyp[]
                          {
                              WKInfoTyp.WK_Aktiv,
                              WKInfoTyp.WK_Undef,
                              WKInfoTyp.WK_IsoWkz,
                              WKInfoTyp.WK_Wkz,
                              WKInfoTyp.WK_KurzBezeichnung,
                              WKInfoTyp.WK_Symbol,
                              WKInfoTyp.WK_Land,
                              WKInfoTyp.WK_SymbolTausender,
                              WKInfoTyp.WK_SymbolMillionen,
                              WKInfoTyp.WK_GueltigBis,
                              WKInfoTyp.WK_GueltigSeit,
                              WKInfoTyp.WK_LetzterGueltigerBeleg,
                              WKInfoTyp.WK_EWUSeit,
                              WKInfoTyp.WK_Nachkomma,
                              WKInfoTyp.WK_NachkommaSeparator,
                              WKInfoTyp.WK_Nachfolge,
                              WKInfoTyp.WK_EWU,
                              WKInfoTyp.WK_Kz122
                          };

            object infos = null;

            Currencies.GetCurrencyInfos(IsoCode, com, ref infos);

            var values = infos as object[];
            if (values != null)
            {
                ci.Aktiv = (bool)values[0];
                ci.Undef = (int)values[1];
                ci.IsoKey = (string)values[2];
                ci.Name = (string)values[3];
                ci.ShortName = (string)values[4];
                ci.Symbol = (string)values[5];
                ci.Country = (string)values[6];
                ci.SymbolThousands = (string)values[7];
                ci.SymbolMillions = (string)values[8];
                ci.ValidUntil = (DateTime)values[9];
                ci.ValidSince = (DateTime)values[10];
                ci.LastValidBeleg = (DateTime)values[11];
                ci.EWUSince = (DateTime)values[12];
                ci.Nachkomma = (short)values[13];
                // The separator comes back as a single byte and is turned into a one-character
                // string.
                ci.Separator = Convert.ToChar((byte)values[14]).ToString();
                ci.Nachfolge = (string)values[15];
                ci.EWU = (bool)values[16];
                ci.Kz122 = (short)values[17];

                cacheCi.Add(ci);

                return ci;
            }

            // Nothing is cached when the COM call returns no array, so the next lookup tries
            // again.
            return null;
        }

        public CurrencyInfo GetCurrencyInfo(string IsoCode)
        {
            InitInterop();

            if (string.IsNullOrEmpty(IsoCode))
                return null;

            return GetCurrencyInfoIntern(IsoCode);
        }

        /// <summary>
        /// Fetches only the requested flags, one COM call each, without using or filling the cache.
        /// </summary>
        public CurrencyInfo GetCurrencyInfo(string IsoCode, CurrencyInfoProperties currencyInfoProperties)
        {
            InitInterop();

            if (string.IsNullOrEmpty(IsoCode))
                return null;

            var ci = new CurrencyInfo();

            try
            {
                object WKInfo;

                if ((currencyInfoProperties & CurrencyInfoProperties.Aktiv) == CurrencyInfoProperties.Aktiv)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Aktiv, out WKInfo);
                    ci.Aktiv = (bool)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Undef) == CurrencyInfoProperties.Undef)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Undef, out WKInfo);
                    ci.Undef = (int)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.IsoKey) == CurrencyInfoProperties.IsoKey)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_IsoWkz, out WKInfo);
                    ci.IsoKey = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Name) == CurrencyInfoProperties.Name)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Wkz, out WKInfo);
                    ci.Name = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.ShortName) == CurrencyInfoProperties.ShortName)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_KurzBezeichnung, out WKInfo);
                    ci.ShortName = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Symbol) == CurrencyInfoProperties.Symbol)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Symbol, out WKInfo);
                    ci.Symbol = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Country) == CurrencyInfoProperties.Country)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Land, out WKInfo);
                    ci.Country = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.SymbolThousands) == CurrencyInfoProperties.SymbolThousands)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_SymbolTausender, out WKInfo);
                    ci.SymbolThousands = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.SymbolMillions) == CurrencyInfoProperties.SymbolMillions)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_SymbolMillionen, out WKInfo);
                    ci.SymbolMillions = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.ValidUntil) == CurrencyInfoProperties.ValidUntil)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_GueltigBis, out WKInfo);
                    ci.ValidUntil = (DateTime)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.ValidSince) == CurrencyInfoProperties.ValidSince)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_GueltigSeit, out WKInfo);
                    ci.ValidSince = (DateTime)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.LastValidBeleg) == CurrencyInfoProperties.LastValidBeleg)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_LetzterGueltigerBeleg, out WKInfo);
                    ci.LastValidBeleg = (DateTime)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.EWUSince) == CurrencyInfoProperties.EWUSince)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_EWUSeit, out WKInfo);
                    ci.EWUSince = (DateTime)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Nachkomma) == CurrencyInfoProperties.Nachkomma)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Nachkomma, out WKInfo);
                    ci.Nachkomma = (short)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Separator) == CurrencyInfoProperties.Separator)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_NachkommaSeparator, out WKInfo);
                    byte bsep = (byte)WKInfo;
                    char sep = Convert.ToChar(bsep);
                    ci.Separator = sep.ToString();
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Nachfolge) == CurrencyInfoProperties.Nachfolge)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Nachfolge, out WKInfo);
                    ci.Nachfolge = (string)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.EWU) == CurrencyInfoProperties.EWU)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_EWU, out WKInfo);
                    ci.EWU = (bool)WKInfo;
                }

                if ((currencyInfoProperties & CurrencyInfoProperties.Kz122) == CurrencyInfoProperties.Kz122)
                {
                    Currencies.GetCurrencyInfo(IsoCode, WKInfoTyp.WK_Kz122, out WKInfo);
                    ci.Kz122 = (short)WKInfo;
                }

            }
            catch
            {
                return null;
            }

            return ci;
        }

        #endregion

        #region IExchange Rate Interface

        [DllImport("DvEuFwKurse004.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        static extern private double FwdblGetEuroKurs(string zWKZ, short sDay, short sMonth, short sYear, ref short error);


        /// <summary>
        /// Returns the euro rate for the date rounded to six places; any library error turns the
        /// result into 0.
        /// </summary>
        public decimal GetCurrencyEwuExchange(string currencyIsoKey, DateTime date)
        {
            InitInterop();

            var error = (short)0;

            var kurs = FwdblGetEuroKurs(currencyIsoKey, (short)date.Day, (short)date.Month, (short)date.Year,
                                        ref error);
            if (error != 0)
            {
                kurs = 0.0;
            }

            var result = Convert.ToDecimal(kurs);
            // Six places away from zero, for example 1.95583049 gives 1.955830 and 0.0000005 gives
            // 0.000001.
            result = Math.Round(result, 6, MidpointRounding.AwayFromZero);
            return result;
        }

        #endregion

        private void InitInterop()
        {
        }
    }
}
