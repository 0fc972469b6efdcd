namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// Stored string values of the usage type (setting Nutzungsart); changing them would break
    /// values already stored.
    /// </summary>
    public static class NutzungsartWerte
    {
        public const string Kanzlei = "Kanzleimarkt";
        public const string Unternehmen = "Unternehmensmarkt";
        public const string NichtAusgewaehlt = "NichtAusgewaehlt";
    }
}
namespace Torderel.Ixrenex.VVpro.Business
{ 
	/// <summary>
    /// Die Schnittstelle die eine Nutzungsart ermitteln kann
    /// </summary>
    public interface IVVproNutzungsart
    {
        /// <summary>
        /// wenn eine Nutzungsart ermittelt werden kann, wird sie gesetzt
        /// </summary>
        /// <returns>true wenn die Nutzungsart ermittelt werden konnte</returns>
        bool ErmittelnUndFestschreibenDerNutzungsart();

        /// <summary>
        /// Gibt an ob die ermittelte Nutzungsart Unternehmen ist
        /// </summary>
        bool IstNutzungsart_Unternehmen();
    }
}
