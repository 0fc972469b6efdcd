namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Name Adressat unten
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00363Nameadressatu
	{
		/// <summary>
		/// Id Name Adressat unten
		/// </summary>
		public const int Id = 363;
	}
}
