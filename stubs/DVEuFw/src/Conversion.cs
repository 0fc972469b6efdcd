// Stand-in for the conversion routines of the native DvEuFwKurse004 library (and the rate lookup of the COM rates
// class): the euro rates by date, conversions with a given rate and quotation or a stored rate, the euro
// triangulation of the national currencies of the euro area, and rounding.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Interop.DVEuFwWkMain003.Table
{
    /// <summary>Error numbers of the native calls.</summary>
    public static class ConversionError
    {
        public const short None = 0;
        public const short UnknownCurrency = 1;
        public const short NoRate = 2;
        public const short InvalidDate = 3;
        public const short NoInstance = 4;
        public const short NotEwu = 5;
    }

    /// <summary>Quotation codes (the ASCII letters 'M', 'P', 'U').</summary>
    public static class Quotation
    {
        /// <summary>Indirect quotation (Mengennotierung): the rate is units of the source currency per 1 unit of the target currency.</summary>
        public const short Indirect = 77;
        /// <summary>Direct quotation (Preisnotierung): the rate is the price of 1 unit of the source currency in the target currency.</summary>
        public const short Direct = 80;
        /// <summary>Not given: indirect, as rates against the euro are quoted.</summary>
        public const short Unknown = 85;
    }

    public sealed class ConversionResult
    {
        /// <summary>The amount in euro on the way (triangulation), else the amount before rounding.</summary>
        public decimal Zwischen;
        public decimal Ergebnis;
        /// <summary>Rounding difference of the euro amount on the way.</summary>
        public decimal Rnd1;
        /// <summary>Rounding difference of the result.</summary>
        public decimal Rnd2;
        /// <summary>The rate used: units of the target currency per 1 unit of the source currency.</summary>
        public decimal RateUsed;
        public short Error;
    }

    /// <summary>A rate found in the table.</summary>
    public sealed class FoundRate
    {
        /// <summary>Units of the second currency per 1 unit of the first.</summary>
        public decimal Value;
        public DateTime ValidFrom;
        public DateTime ValidTo;
        public string Source = "";
        /// <summary>The fixed euro rate of the national currency converted on the way (1 when none).</summary>
        public decimal IntermediateFactor = 1m;
    }

    public static class EuroConversion
    {
        /// <summary>EU regulation 1103/97: the euro amount on the way between two national currencies keeps at least 3 decimals.</summary>
        public const int EuroIntermediateDecimals = 3;

        public static DateTime? MakeDate(short day, short month, short year)
        {
            try { return new DateTime(year, month, day); }
            catch (ArgumentOutOfRangeException) { return null; }
        }

        /// <summary>Units of the currency per 1 euro, fixed (EUR: 1; an EWU currency from the day it joined).</summary>
        public static decimal GetEuroRate(string isoKey, DateTime date, out short error)
        {
            Currency currency = CurrencyTable.Find(isoKey);
            if (currency == null) { error = ConversionError.UnknownCurrency; return 0m; }
            decimal rate = currency.FixedEuroRateAt(date);
            error = rate > 0m ? ConversionError.None : ConversionError.NotEwu;
            return rate;
        }

        public static bool IsEwuCurrency(string isoKey, DateTime date, out short error)
        {
            Currency currency = CurrencyTable.Find(isoKey);
            if (currency == null) { error = ConversionError.UnknownCurrency; return false; }
            error = ConversionError.None;
            return currency.EWU && date.Date >= currency.EWUSince;
        }

        /// <summary>Both currencies are known and in circulation (or fixed to the euro) at the date.</summary>
        public static bool ConversionPossible(string target, string source, DateTime date, out short error)
        {
            Currency t = CurrencyTable.Find(target), s = CurrencyTable.Find(source);
            if (t == null || s == null) { error = ConversionError.UnknownCurrency; return false; }
            error = ConversionError.None;
            return InUse(t, date) && InUse(s, date);
        }

        private static bool InUse(Currency currency, DateTime date)
        {
            return date.Date >= currency.ValidSince && (date.Date <= currency.ValidUntil || currency.IsEuroAt(date));
        }

        /// <summary>A rate must be given: the currencies differ and are not both euro or fixed to it at the date.</summary>
        public static bool RateNeeded(string target, string source, DateTime date, out short error)
        {
            Currency t = CurrencyTable.Find(target), s = CurrencyTable.Find(source);
            if (t == null || s == null) { error = ConversionError.UnknownCurrency; return false; }
            error = ConversionError.None;
            return t.IsoKey != s.IsoKey && !(t.IsEuroAt(date) && s.IsEuroAt(date));
        }

        /// <summary>
        /// Converts <paramref name="amount"/> from <paramref name="source"/> into <paramref name="target"/> at the date.
        /// Between the euro and the national currencies of the euro area the fixed rates apply (triangulation over the
        /// euro amount rounded to 3 decimals). Otherwise <paramref name="rate"/> is used with its quotation, taken
        /// against the euro where a side is a national euro currency; a rate of 0 or less takes the stored middle
        /// rate. The result is rounded to <paramref name="digits"/> decimals (rounding 1 commercial, 2 down, 3 up).
        /// </summary>
        public static ConversionResult Change(string target, string source, decimal amount, decimal rate, short quotation,
            DateTime date, short digits, short rounding)
        {
            var result = new ConversionResult();
            Currency t = CurrencyTable.Find(target), s = CurrencyTable.Find(source);
            if (t == null || s == null) { result.Error = ConversionError.UnknownCurrency; return result; }

            decimal sourceEuro = s.FixedEuroRateAt(date), targetEuro = t.FixedEuroRateAt(date);
            decimal marketAmount = amount;
            if (sourceEuro > 0m && s.IsoKey != "EUR")
            {
                // national currency -> euro on the way, rounded to 3 decimals only between two national currencies
                decimal euro = amount / sourceEuro;
                marketAmount = targetEuro > 0m && t.IsoKey != "EUR" ? Round(euro, EuroIntermediateDecimals, 1) : euro;
                result.Rnd1 = euro - marketAmount;
            }

            decimal marketResult;
            if (s.IsoKey == t.IsoKey)
            {
                marketResult = amount;
                marketAmount = amount;
                targetEuro = 0m;
                result.RateUsed = 1m;
            }
            else if (sourceEuro > 0m && targetEuro > 0m)
            {
                marketResult = marketAmount;
                result.RateUsed = targetEuro / sourceEuro;
            }
            else
            {
                string sourceMarket = sourceEuro > 0m ? "EUR" : s.IsoKey;
                string targetMarket = targetEuro > 0m ? "EUR" : t.IsoKey;
                decimal perSourceUnit;
                if (rate > 0m)
                {
                    perSourceUnit = quotation == Quotation.Direct ? rate : 1m / rate;
                }
                else
                {
                    FoundRate found = FindMiddleRate(sourceMarket, targetMarket, date);
                    if (found == null) { result.Error = ConversionError.NoRate; return result; }
                    perSourceUnit = found.Value;
                }
                marketResult = marketAmount * perSourceUnit;
                result.RateUsed = perSourceUnit;
            }

            decimal raw = marketResult;
            if (targetEuro > 0m && t.IsoKey != "EUR")
            {
                // euro -> national currency: the euro amount on the way is rounded to 3 decimals first
                decimal euro = Round(marketResult, EuroIntermediateDecimals, 1);
                result.Rnd1 += marketResult - euro;
                marketAmount = euro;
                raw = euro * targetEuro;
            }

            result.Zwischen = marketAmount;
            result.Ergebnis = Round(raw, digits, rounding);
            result.Rnd2 = raw - result.Ergebnis;
            return result;
        }

        public static decimal Round(decimal value, int digits, int rounding)
        {
            if (digits < 0) digits = 0;
            if (digits > 10) digits = 10;
            decimal scale = 1m;
            for (int i = 0; i < digits; i++) scale *= 10m;
            switch (rounding)
            {
                case 2: return Math.Floor(value * scale) / scale;
                case 3: return Math.Ceiling(value * scale) / scale;
                default: return Math.Round(value, digits, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// The middle rate at the date (units of <paramref name="second"/> per 1 <paramref name="first"/>): fixed within
        /// the euro area, else from the newest stored rate valid at the date (user rates excluded; mean of buying and
        /// selling rate when both are stored), inverted or crossed over the euro when needed.
        /// </summary>
        public static FoundRate FindMiddleRate(string first, string second, DateTime date)
        {
            return FindRate(first, second, date, WKKursTyp.wkMittelkurs, WKGeldBriefTyp.wkUndefiniert, null);
        }

        public static FoundRate FindRate(string first, string second, DateTime date, WKKursTyp type, WKGeldBriefTyp side, string source)
        {
            Currency a = CurrencyTable.Find(first), b = CurrencyTable.Find(second);
            if (a == null || b == null) return null;
            if (a.IsoKey == b.IsoKey)
                return new FoundRate { Value = 1m, ValidFrom = date.Date, ValidTo = date.Date };

            decimal fa = a.FixedEuroRateAt(date), fb = b.FixedEuroRateAt(date);
            if (fa > 0m && fb > 0m)
                return new FoundRate { Value = fb / fa, ValidFrom = a.IsoKey == "EUR" ? b.EWUSince : a.EWUSince, ValidTo = DateTime.MaxValue.Date, Source = "EWU", IntermediateFactor = fa != 1m ? fa : fb };

            // a national euro currency goes over the euro with its fixed rate
            if (fa > 0m && a.IsoKey != "EUR")
            {
                FoundRate viaEuro = FindRate("EUR", b.IsoKey, date, type, side, source);
                if (viaEuro == null) return null;
                viaEuro.Value /= fa;
                viaEuro.IntermediateFactor = fa;
                return viaEuro;
            }
            if (fb > 0m && b.IsoKey != "EUR")
            {
                FoundRate viaEuro = FindRate(a.IsoKey, "EUR", date, type, side, source);
                if (viaEuro == null) return null;
                viaEuro.Value *= fb;
                viaEuro.IntermediateFactor = fb;
                return viaEuro;
            }

            FoundRate direct = FindStored(a.IsoKey, b.IsoKey, date, type, side, source);
            if (direct != null) return direct;
            FoundRate inverse = FindStored(b.IsoKey, a.IsoKey, date, type, side, source);
            if (inverse != null && inverse.Value != 0m)
            {
                inverse.Value = 1m / inverse.Value;
                return inverse;
            }
            if (a.IsoKey != "EUR" && b.IsoKey != "EUR")
            {
                FoundRate euroA = FindRate("EUR", a.IsoKey, date, type, side, source);
                FoundRate euroB = FindRate("EUR", b.IsoKey, date, type, side, source);
                if (euroA != null && euroB != null && euroA.Value != 0m)
                {
                    return new FoundRate
                    {
                        Value = euroB.Value / euroA.Value,
                        ValidFrom = euroA.ValidFrom > euroB.ValidFrom ? euroA.ValidFrom : euroB.ValidFrom,
                        ValidTo = euroA.ValidTo < euroB.ValidTo ? euroA.ValidTo : euroB.ValidTo,
                        Source = euroA.Source,
                    };
                }
            }
            return null;
        }

        /// <summary>Stored rates of the pair valid at the date, of the kind asked for (0 = any kind / any side).</summary>
        public static IEnumerable<Rate> StoredRates(string first, string second, DateTime date, WKKursTyp type, WKGeldBriefTyp side)
        {
            return CurrencyTable.Data.Rates.Where(r =>
                string.Equals(r.IsoWkz1, first, StringComparison.OrdinalIgnoreCase)
                && string.Equals(r.IsoWkz2, second, StringComparison.OrdinalIgnoreCase)
                && r.ValidAt(date)
                && (type == WKKursTyp.wkUndefiniert || r.KursTyp == type)
                && (side == WKGeldBriefTyp.wkUndefiniert || r.BriefGeld == side));
        }

        private static FoundRate FindStored(string first, string second, DateTime date, WKKursTyp type, WKGeldBriefTyp side, string source)
        {
            List<Rate> candidates;
            if (type == WKKursTyp.wkMittelkurs)
            {
                candidates = StoredRates(first, second, date, WKKursTyp.wkUndefiniert, WKGeldBriefTyp.wkUndefiniert)
                    .Where(r => r.KursTyp != WKKursTyp.wkBenutzerkurs).ToList();
            }
            else
            {
                candidates = StoredRates(first, second, date, type, side).ToList();
            }
            if (!string.IsNullOrEmpty(source))
                candidates = candidates.Where(r => r.Quelle == source).ToList();
            if (candidates.Count == 0) return null;

            // the newest rate (latest start, then latest entry); for the middle rate the mean of its buying and selling rate
            Rate newest = candidates.OrderByDescending(r => r.Datumvon).ThenByDescending(r => r.Eingabedatum).ThenByDescending(r => r.KursId).First();
            decimal value = (decimal)newest.Kurs1;
            if (type == WKKursTyp.wkMittelkurs && newest.BriefGeld != WKGeldBriefTyp.wkUndefiniert)
            {
                WKGeldBriefTyp other = newest.BriefGeld == WKGeldBriefTyp.wkGeldkurs ? WKGeldBriefTyp.wkBriefkurs : WKGeldBriefTyp.wkGeldkurs;
                Rate counterpart = candidates.Where(r => r.BriefGeld == other && r.KursTyp == newest.KursTyp && r.Datumvon == newest.Datumvon)
                    .OrderByDescending(r => r.Eingabedatum).FirstOrDefault();
                if (counterpart != null)
                    value = ((decimal)newest.Kurs1 + (decimal)counterpart.Kurs1) / 2m;
            }
            return new FoundRate { Value = value, ValidFrom = newest.Datumvon, ValidTo = newest.Datumbis, Source = newest.Quelle ?? "" };
        }
    }
}
