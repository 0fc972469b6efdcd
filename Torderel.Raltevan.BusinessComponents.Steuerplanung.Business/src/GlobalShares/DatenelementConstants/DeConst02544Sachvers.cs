namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02544Sachvers
	{
		public const int Id = 2544;
	
		/// <summary>
		/// Haftpflichtversicherung
		/// </summary>
		public const string Haftpflichtversicherung = "HAFTPV";
	
		/// <summary>
		/// Hausratversicherung
		/// </summary>
		public const string Hausratversicherung = "HAUSRV";
	
		/// <summary>
		/// Kaskoversicherung
		/// </summary>
		public const string Kaskoversicherung = "KASKOV";
	
		/// <summary>
		/// Rechtsschutzversicherung
		/// </summary>
		public const string Rechtsschutzversicherung = "RECHTV";
	
		/// <summary>
		/// Wohngebäudeversicherung
		/// </summary>
		public const string Wohngebaeudeversicherung = "WOHNGV";
	
		/// <summary>
		/// sonstige Sachversicherung
		/// </summary>
		public const string SonstigeSachversicherung = "SSACHV";
	}
}
