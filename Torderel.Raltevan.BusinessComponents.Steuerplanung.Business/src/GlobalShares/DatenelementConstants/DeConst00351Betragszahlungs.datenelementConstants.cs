#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 351 Betr-zahl-Interv
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00351Betragszahlungs
	{
		public const int Id = 351;
		/// <summary>
		/// The codes are short text keys of different lengths. "Jahr" is also the ending of "VJahr"
		/// and "HJahr", so match with exact equality and not with EndsWith or Contains.
		/// </summary>
		public const string Monatlich = "Monat";
		public const string Vierteljaehrlich = "VJahr";
		public const string Halbjaehrlich = "HJahr";
		public const string Jaehrlich = "Jahr";
		/// <summary>
		/// Einmalig uses "Einm", not a period word. It is the only code here that stands for a
		/// one-off payment.
		/// </summary>
		public const string Einmalig = "Einm";
	}
}
#pragma warning restore
