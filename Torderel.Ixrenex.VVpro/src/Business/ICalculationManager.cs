namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// Calculation rules for receipt amounts; the doc comments state which results are already
    /// rounded.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface ICalculationManager
    {
      /// <summary>
      /// Berechnung des Umrechnungsbetrags von eingegebener Währung in Euro
      /// Bereits gerundet auf 2 Nachkommastellen
      /// </summary>
      /// <param name="exchangeRate">Wechselkurs</param>
      /// <param name="value">Eingegebener Betrag</param>
      /// <returns>Umrechnungsbetrag</returns>
      decimal CalculateExchangeRateValue(decimal exchangeRate, decimal value);
      /// <summary>
      /// Berechnung des Einspruchs abzugsfähiger VSt-Betrag (Pro-Rata)
      /// „Einspruch abzugsfähiger Vorsteuerbetrag“ – ungerundet (3) = „Abzugsfähiger Vorsteuerbetrag“ – gerundet (2) x Steuerrückerstattungsquote Pro-Rata (7) / 100
      /// </summary>
      /// <param name="deductibleVATAmount">Abzugsfähiger VSt-Betrag</param>
      /// <param name="proRataRate">Steuerrückerstattungsquote Pro-Rata</param>
      decimal CalculateDeductibleVATAmountAfterProRata(decimal deductibleVATAmount, decimal proRataRate);
      /// <summary>
      /// Both methods return the tax share for the given percentage; one starts from the gross
      /// amount, the other from the net taxable amount.
      /// </summary>
      decimal CalculateVATAmountFromBrutto(decimal bruttobetrag, decimal prozentsatz);
      decimal CalculateVATAmountFromNetto(decimal taxableAmount, decimal prozentsatz);

    	/// <summary>
    	/// Liefert das Nettos eines Bruttobetrags (ausgew. Steuersatz auf "%") 
    	/// unter Berücksichtigung des "Erstattungsfähiger Vorsteuerbetrag (ungerundet)"
    	/// </summary>
    	decimal CalculateTaxableAmountFromBrutto(decimal bruttobetrag, decimal prozentsatz);
    	/// <summary>
    	/// ATNA 93623
    	/// Umrechnung von Bytes in die bestmögliche lesbaren Größeneinheit für Dateien
    	/// </summary>
   	    string ConvertBytesToBestSize(long bytes);
       
    	/// <summary>
    	/// AT:130060,131728
    	/// Der erstattungsfähige VSt-Betrag ist dann nicht definiert, wenn bei der gegebenen Pro-Rata-Rate die Folgeverarbeitung gesperrt ist
    	/// </summary>
    	string GetErstatungsfaehigerVorsteuerbetrag(IVVBeleg dbBeleg);

      /// <summary>
      /// Returns a receipt form; the exchange-rate amounts are recalculated from the form passed
      /// in.
      /// </summary>
      IBelegMaske RecalculateExchangeRate(IBelegMaske beleg);
    }
}
