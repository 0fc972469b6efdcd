#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 353 Umsatzsteuerbesteuerung
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00353Umsatzsteuerbes
	{
		public const int Id = 353;
		/// <summary>
		/// Single uppercase letter codes. The comparison is case-sensitive, so 's' does not match
		/// Sollversteuerung.
		/// </summary>
		public const char Sollversteuerung = 'S';
		public const char Istversteuerung = 'I';
		public const char IstversteuerungVorsteuerabzugBeiZahlung = 'Z';
		/// <summary>
		/// 'K' also appears in element 354 with a different meaning. Check the element Id before
		/// interpreting the letter.
		/// </summary>
		public const char KeineUmsatzsteuerrechnung = 'K';
		public const char Pauschalierung = 'P';
	}
}
#pragma warning restore
