// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    /// <summary>
    /// Definition<see cref="CurrencyInfo"/>
    /// </summary>
    public enum CurrencyInfoProperties
    {
        /// <summary>
        /// WKI_IsoKey
        /// </summary>
        WKI_IsoKey = 1,

        /// <summary>
        /// WKI_Name
        /// </summary>
        WKI_Name = 2,

        /// <summary>
        /// WKI_ShortName
        /// </summary>
        WKI_ShortName = 4,

        /// <summary>
        /// WKI_Symbol
        /// </summary>
        WKI_Symbol = 8,

        /// <summary>
        /// WKI_Country
        /// </summary>
        WKI_Country = 16,

        /// <summary>
        /// WKI_Symbolthousands
        /// </summary>
        WKI_SymbolThousands = 32,

        /// <summary>
        /// WKI_Symbolmillions
        /// </summary>
        WKI_SymbolMillions = 64,

        /// <summary>
        /// WKI_ValidUntil
        /// </summary>
        WKI_ValidUntil = 128,

        /// <summary>
        /// WKI_ValidSince
        /// </summary>
        WKI_ValidSince = 256,

        /// <summary>
        /// WKI_LastValidBeleg
        /// </summary>
        WKI_LastValidBeleg = 512,

        /// <summary>
        /// WKI_EWUSince
        /// </summary>
        WKI_EWUSince = 1024,

        /// <summary>
        /// WKI_Nachkomma
        /// </summary>
        WKI_Nachkomma = 2048,

        /// <summary>
        /// WKI_Aktiv
        /// </summary>
        WKI_Aktiv = 4096,

        /// <summary>
        /// WKI_Separator
        /// </summary>
        WKI_Separator = 8192,

        /// <summary>
        /// WKI_Nachfolge
        /// </summary>
        WKI_Nachfolge = 16384,

        /// <summary>
        /// WKI_EWU
        /// </summary>
        WKI_EWU = 32768,

        /// <summary>
        /// WKI_Kz122
        /// </summary>
        WKI_Kz122 = 65536,

        /// <summary>
        /// WKI_Undef
        /// </summary>
        WKI_Undef = 131072,

        // The names the business and workflow callers use (without the WKI_ prefix).
        IsoKey = WKI_IsoKey,
        Name = WKI_Name,
        ShortName = WKI_ShortName,
        Symbol = WKI_Symbol,
        Country = WKI_Country,
        SymbolThousands = WKI_SymbolThousands,
        SymbolMillions = WKI_SymbolMillions,
        ValidUntil = WKI_ValidUntil,
        ValidSince = WKI_ValidSince,
        LastValidBeleg = WKI_LastValidBeleg,
        EWUSince = WKI_EWUSince,
        Nachkomma = WKI_Nachkomma,
        Aktiv = WKI_Aktiv,
        Activeflag = WKI_Aktiv,
        Separator = WKI_Separator,
        Nachfolge = WKI_Nachfolge,
        EWU = WKI_EWU,
        Kz122 = WKI_Kz122,
        Undef = WKI_Undef,
    }

    /// <summary>
    /// These are sequential ids, unlike the bit flags in CurrencyInfoProperties, and 12 and 15 are
    /// skipped. Converting one enum to the other needs an explicit mapping, not a cast.
    /// </summary>
    internal enum CurrencyInfoTyp
    {
        Undef = 0,
        /// <summary>
        /// WKI_IsoKey
        /// </summary>
        IsoKey = 1,

        /// <summary>
        /// WKI_Name
        /// </summary>
        Name = 2,

        /// <summary>
        /// WKI_ShortName
        /// </summary>
        ShortName = 3,

        /// <summary>
        /// WKI_Symbol
        /// </summary>
        Symbol = 4,

        /// <summary>
        /// WKI_Country
        /// </summary>
        Country = 5,

        /// <summary>
        /// WKI_Symbolthousands
        /// </summary>
        SymbolThousands = 6,

        /// <summary>
        /// WKI_Symbolmillions
        /// </summary>
        SymbolMillions = 7,

        /// <summary>
        /// WKI_ValidUntil
        /// </summary>
        ValidUntil = 8,

        /// <summary>
        /// WKI_ValidSince
        /// </summary>
        ValidSince = 9,

        /// <summary>
        /// WKI_LastValidBeleg
        /// </summary>
        LastValidBeleg = 10,

        /// <summary>
        /// WKI_EWUSince
        /// </summary>
        EWUSince = 11,
        
        /// <summary>
        /// WKI_Nachkomma
        /// </summary>
        Nachkomma = 13,

        /// <summary>
        /// WKI_Aktiv
        /// </summary>
        Aktiv = 14,

        /// <summary>
        /// WKI_Separator
        /// </summary>
        Separator = 16,

        /// <summary>
        /// WKI_Nachfolge
        /// </summary>
        Nachfolge = 17,

        /// <summary>
        /// WKI_EWU
        /// </summary>
        EWU = 18,

        /// <summary>
        /// WKI_Kz122
        /// </summary>
        Kz122 = 19,
    }
}
