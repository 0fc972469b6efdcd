using Torderel.Framework.Dataelements;

namespace Torderel.Ixrenex.VVpro.Interface.States
{
    /// <summary>
    /// Enumeration data elements that supply the choice lists of the forms; each kind comes in an
    /// EU-only and an all-countries variant where both are offered.
    /// </summary>
    public interface IVVproDatenelemente
    {
        ISingleValueEnumerationDataelement deSachverhalt { get; set; }
        ISingleValueEnumerationDataelement deCountryEU { get; set; }
        ISingleValueEnumerationDataelement deCountryAll { get; set; }
        ISingleValueEnumerationDataelement deCurrencyEU { get; set; }
        ISingleValueEnumerationDataelement deCurrencyAll { get; set; }
        ISingleValueEnumerationDataelement deLanguagesISO639 { get; set; }
    }
}
