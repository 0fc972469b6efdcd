namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Globalization;
    using Torderel.Framework.PlugInModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// The amounts of a receipt: VAT from gross or net at a percentage, the deductible share after
    /// the pro-rata rate, the amounts in the refund country's currency by the exchange rate (document
    /// amount times rate), all rounded to cents; and file sizes for display.
    /// </summary>
    [Service(typeof(ICalculationManager))]
    public class CalculationManager : ICalculationManager
    {
        public decimal CalculateExchangeRateValue(decimal exchangeRate, decimal value) => Cents(value * exchangeRate);

        public decimal CalculateDeductibleVATAmountAfterProRata(decimal deductibleVATAmount, decimal proRataRate) => Cents(deductibleVATAmount * proRataRate / 100m);

        public decimal CalculateVATAmountFromBrutto(decimal bruttobetrag, decimal prozentsatz) => Cents(bruttobetrag * prozentsatz / (100m + prozentsatz));

        public decimal CalculateVATAmountFromNetto(decimal taxableAmount, decimal prozentsatz) => Cents(taxableAmount * prozentsatz / 100m);

        public decimal CalculateTaxableAmountFromBrutto(decimal bruttobetrag, decimal prozentsatz) => bruttobetrag - this.CalculateVATAmountFromBrutto(bruttobetrag, prozentsatz);

        public string ConvertBytesToBestSize(long bytes)
        {
            string[] units = { "Bytes", "KB", "MB", "GB", "TB" };
            decimal size = bytes;
            int unit = 0;
            while (size >= 1024m && unit < units.Length - 1)
            {
                size /= 1024m;
                unit++;
            }

            return unit == 0
                ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", bytes, units[0])
                : string.Format(CultureInfo.CurrentCulture, "{0:0.##} {1}", size, units[unit]);
        }

        /// <summary>The refundable VAT of a stored receipt: the deductible amount, after pro rata when a rate is set.</summary>
        public string GetErstatungsfaehigerVorsteuerbetrag(IVVBeleg dbBeleg)
        {
            if (dbBeleg?.DeductibleVatAmount == null)
            {
                return string.Empty;
            }

            decimal amount = dbBeleg.ProRataRate.HasValue
                ? this.CalculateDeductibleVATAmountAfterProRata(dbBeleg.DeductibleVatAmount.Value, dbBeleg.ProRataRate.Value)
                : dbBeleg.DeductibleVatAmount.Value;
            return amount.ToString("N2", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Sets the refund-country amounts of the receipt mask from its document amounts: after pro
        /// rata first (when used), then converted by the exchange rate. Without a rate the
        /// refund-country amounts are cleared.
        /// </summary>
        public IBelegMaske RecalculateExchangeRate(IBelegMaske beleg)
        {
            if (beleg == null)
            {
                return null;
            }

            beleg.DeductibleVATAmountAfterProRataDocument = beleg.UseProRata && beleg.DeductibleVATAmountDocument.HasValue && beleg.ProRataRate.HasValue
                ? this.CalculateDeductibleVATAmountAfterProRata(beleg.DeductibleVATAmountDocument.Value, beleg.ProRataRate.Value)
                : (decimal?)null;

            Func<decimal?, decimal?> convert = value => value.HasValue && beleg.ExchangeRate.HasValue ? this.CalculateExchangeRateValue(beleg.ExchangeRate.Value, value.Value) : (decimal?)null;
            beleg.TaxableAmountRefundCountry = convert(beleg.TaxableAmountDocument);
            beleg.VATAmountRefundCountry = convert(beleg.VATAmountDocument);
            beleg.DeductibleVATAmountRefundCountry = convert(beleg.DeductibleVATAmountDocument);
            beleg.DeductibleVATAmountAfterProRataRefundCountry = convert(beleg.DeductibleVATAmountAfterProRataDocument);
            return beleg;
        }

        private static decimal Cents(decimal value) => Math.Round(value, 2, MidpointRounding.AwayFromZero);
    }
}
