namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Paketnummern der externen Anwendungen (8-Stellig)
	/// </summary>
	public static class PaketNummernExternerAnwendungen
	{
		/// <summary>
		/// Paketnummer TORDERELBasisPro Kanzlei
		/// </summary>
		public const string TORDERELBasisPro_Kanzlei = "PAK05000";
		/// <summary>
		/// Paketnummer TORDERELBasisPro Unternehmen
		/// </summary>
		public const string TORDERELBasisPro_Unternehmen = "PAK05006";
		/// <summary>
		/// Paketnummer TORDERELBasisPro Public Sector
		/// </summary>
		public const string TORDERELBasisPro_PublicSector = "PAK00965";
	}
}
