namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02046Datumart
	{
		public const int Id = 2046;
	
		/// <summary>
		/// Beliebiges Datum
		/// </summary>
		public const string BeliebigesDatum = "BELIEB";
	
		/// <summary>
		/// Aktuelles Datum
		/// </summary>
		public const string AktuellesDatum = "AKTUEL";
	
		/// <summary>
		/// Auswertungszeitpunkt
		/// </summary>
		public const string Auswertungszeitpunkt = "AUSWZP";
	
		/// <summary>
		/// 31.12. Vorjahr
		/// </summary>
		public const string X3112Vorjahr = "3112VJ";
	
		/// <summary>
		/// 01.01. aktuelles Jahr
		/// </summary>
		public const string X11AktuellesJahr = "0101AJ";
	
		/// <summary>
		/// 31.12. aktuelles Jahr
		/// </summary>
		public const string X3112AktuellesJahr = "3112AJ";
	
		/// <summary>
		/// Letzter Stichtag 1Jahr
		/// </summary>
		public const string LetzterStichtag1Jahr = "LETZWG";
	}
}
