namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02647Paragrup
	{
		public const int Id = 2647;
	
		/// <summary>
		/// Einkommensteuer-Tarifformel
		/// </summary>
		public const string EinkommensteuerTarifformel = "ESTFORM";
	
		/// <summary>
		/// Einkommensteuer-Tarifgrössen
		/// </summary>
		public const string EinkommensteuerTarifgroeSSen = "ESTGROSS";
	
		/// <summary>
		/// Arbeitslosenversicherung
		/// </summary>
		public const string Arbeitslosenversicherung = "ARBLOSV";
	
		/// <summary>
		/// Kranken-/Pflegeversicherung
		/// </summary>
		public const string KrankenPflegeversicherung = "KRANKV";
	
		/// <summary>
		/// Rentenversicherung/Beamtenversorgung (Altersbezüge)
		/// </summary>
		public const string RentenversicherungBeamtenversorgungAltersbezuege = "RVALTER";
	
		/// <summary>
		/// Rentenversicherung/Beamtenversorgung (Risikobezüge)
		/// </summary>
		public const string RentenversicherungBeamtenversorgungRisikobezuege = "RVRISIKO";
	}
}
