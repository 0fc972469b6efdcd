using System.ComponentModel;

// ReSharper disable once CheckNamespace
namespace Torderel.Eufw.Interface.DataTypes
{
    using System;

    /// <summary>
    /// Implements the CurrencyInfo
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// Gets or sets <c>Aktiv</c>.
        /// </summary>
        /// <value>
        ///   <c>True</c> if ...; otherwise, <c>false</c>.
        /// </value>
        [Browsable(true)]
        [DisplayName("")]
        [ReadOnly(false)]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Gets or sets IsoKey
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [DisplayName("IsoKey")]
        public string IsoKey { get; set; }

        /// <summary>
        /// Gets or sets Name
        /// </summary>
        [ReadOnly(true)]
        [DisplayName("Währung")]
        [Browsable(true)]
         public string Name { get; set; }

        /// <summary>
        /// Gets or sets Country
        /// </summary>
        [Browsable(true)]
        [ReadOnly(true)]
        [DisplayName("Land")]
        public string Country { get; set; }
               /// <summary>
               /// This property has no display name and is hidden in grids. It matches the
               /// WKI_Undef flag in CurrencyInfoProperties.
               /// </summary>
               [Browsable(false)]
        [DisplayName("")]
        [ReadOnly(true)]
         public Int32 Undef { get; set; }

        /// <summary>
        /// Gets or sets Symbol
        /// </summary>
        [Browsable(false)]
        [DisplayName("Symbol")]
        [ReadOnly(true)]
        public string Symbol { get; set; }
        
        /// <summary>
        /// The remaining properties are hidden from property grids by Browsable(false). Only Aktiv,
        /// IsoKey, Name and Country show, and only Aktiv is editable.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [DisplayName("Abkürzung")]        
        public string ShortName { get; set; }
        [Browsable(false)]
        [DisplayName("")]
        [ReadOnly(true)]
       public String SymbolThousands { get; set; }
                [DisplayName("")]
        [Browsable(false)]
        [ReadOnly(true)]
        public String SymbolMillions { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        [DisplayName("Gültig bis")]
        public DateTime ValidUntil { get; set; }
        [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("Gültig seit")]
        public DateTime ValidSince { get; set; }
           [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("")]
         public DateTime LastValidBeleg { get; set; }
        [Browsable(false)]
        [ReadOnly(true)]
        [DisplayName("EWU seit")]
        public DateTime EWUSince { get; set; }
        /// <summary>
        /// This holds the decimal places of the currency as a short.
        /// </summary>
        [Browsable(false)]
        [DisplayName("Nachkomma")]
        [ReadOnly(true)]
        public Int16 Nachkomma { get; set; }

        [Browsable(false)]
        [ReadOnly(true)]
        [DisplayName("")]
         public string Separator { get; set; }
                [ReadOnly(true)]
        [Browsable(false)]
        [DisplayName("")]
        public string Nachfolge { get; set; }
        [ReadOnly(true)]
        [DisplayName("")]
        [Browsable(false)]
        public bool EWU { get; set; }
                [DisplayName("")]
        [Browsable(false)]
        [ReadOnly(true)]
        public Int16 Kz122 { get; set; }
    }
}
