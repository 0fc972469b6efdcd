// Stand-in for the COM interop assembly Torderel.Interop.DVEuFwWkMain003: the enumerations of its type library.
namespace Torderel.Interop.DVEuFwWkMain003
{
    /// <summary>The items of a currency's record (DVFWWaehrungen.GetCurrencyInfo / GetCurrencyInfos).</summary>
    public enum WKInfoTyp
    {
        WK_Undef = 0,
        WK_IsoWkz = 1,
        WK_Wkz = 2,
        WK_KurzBezeichnung = 3,
        WK_Symbol = 4,
        WK_Land = 5,
        WK_SymbolTausender = 6,
        WK_SymbolMillionen = 7,
        WK_GueltigBis = 8,
        WK_GueltigSeit = 9,
        WK_LetzterGueltigerBeleg = 10,
        WK_EWUSeit = 11,
        WK_Nachkomma = 13,
        WK_Aktiv = 14,
        WK_NachkommaSeparator = 16,
        WK_Nachfolge = 17,
        WK_EWU = 18,
        WK_Kz122 = 19,
    }

    /// <summary>Result of the rate table's calls.</summary>
    public enum WKErrorCode
    {
        NoError = 0,
        UnbekannteWaehrung = 1,
        KursNichtGefunden = 2,
        UngueltigesDatum = 3,
        Abbruch = 5,
    }

    /// <summary>Kind of a rate (the values match Torderel.Eufw's ExchangeRateType).</summary>
    public enum WKKursTyp
    {
        wkUndefiniert = 0,
        wkSortenkurs = 1,
        wkDevisenkurs = 2,
        wkUStDurchschnittskurs = 3,
        wkEuroReferenzkurs = 4,
        wkIndividuellerKurs = 5,
        /// <summary>The middle rate: the mean of the buying and selling rate of the newest rate valid at the date.</summary>
        wkMittelkurs = 6,
        wkBenutzerkurs = 100,
    }

    /// <summary>Side of a rate (the values match Torderel.Eufw's ExchangeRateGeldBriefType).</summary>
    public enum WKGeldBriefTyp
    {
        wkUndefiniert = 0,
        wkGeldkurs = 1,
        wkBriefkurs = 2,
    }
}
