#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 347 Verwendungszweck2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00347Verwendungszwe2
	{
		public const int Id = 347;
		/// <summary>
		/// Only codes 1 to 3 exist for bank connection purposes.
		/// </summary>
		public const short Hauptbankverbindung = 1;
		public const short BankFuerRechnungsschreibung = 2;
		public const short Debitorenbankverbindung = 3;
	}
}
#pragma warning restore
