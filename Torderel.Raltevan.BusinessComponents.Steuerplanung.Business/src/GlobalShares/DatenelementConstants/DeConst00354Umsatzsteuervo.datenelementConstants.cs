#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 354 Umsatzsteuervoranmeldungszyklus
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00354Umsatzsteuervo
	{
		public const int Id = 354;
		/// <summary>
		/// Single uppercase letters M, Q and K, compared as char values.
		/// </summary>
		public const char Monat = 'M';
		public const char Quartal = 'Q';
		public const char KeineVoranmeldung = 'K';
	}
}
#pragma warning restore
