#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 346 Verwendungszweck1
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00346Verwendungszwe1
	{
		public const int Id = 346;
		/// <summary>
		/// Codes run from 1 to 10 with no gaps.
		/// </summary>
		public const short Rechnungsadresse = 1;
		public const short HauptstraSSenadresse = 2;
		public const short Hauptpostfachadresse = 3;
		public const short Korrespondenzadresse = 5;
		/// <summary>
		/// Value 4 is declared after 5. Declaration order does not follow numeric order, so do not
		/// rely on member order when listing these.
		/// </summary>
		public const short Geschaeftsleitungsadresse = 4;
		public const short Lieferadresse = 6;
		public const short LieferadresseStandard = 7;
		public const short GPRechnungsadresse = 8;
		public const short GPRechnungsadresseStandard = 9;
		public const short Debitorenadresse = 10;
	}
}
#pragma warning restore
