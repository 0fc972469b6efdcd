namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02548Perzuord
	{
		public const int Id = 2548;
	
		/// <summary>
		/// Hauptzuordnung (vor Abweichungen/Zusätzen)
		/// </summary>
		public const string HauptzuordnungVorAbweichungenZusaetzen = "HAUPT";
	
		/// <summary>
		/// Abweichender Zahler (von Auszahlungen)
		/// </summary>
		public const string AbweichenderZahlerVonAuszahlungen = "ZAHLER";
	
		/// <summary>
		/// Abweichender Zahlungsempfänger (von Einzahlungen)
		/// </summary>
		public const string AbweichenderZahlungsempfaengerVonEinzahlungen = "ZEMPF";
	
		/// <summary>
		/// Abweichender Steuerpflichtiger (bzgl. Bemessungsgrundlagen)
		/// </summary>
		public const string AbweichenderSteuerpflichtigerBzglBemessungsgrundlagen = "STPFL";
	
		/// <summary>
		/// Mit
		/// </summary>
		public const string Mit = "VERSP";
	
		/// <summary>
		/// Begünstigter im Todesfall
		/// </summary>
		public const string BeguenstigterImTodesfall = "BEGTOD";
	
		/// <summary>
		/// Person mit Risikoeintrittsmaßnahmen
		/// </summary>
		public const string PersonMitRisikoeintrittsmaSSnahmen = "RISKP";
	
		/// <summary>
		/// Gegenpart zu Hauptzuordnung (außerhalb Vermögensgemeinschaft)
		/// </summary>
		public const string GegenpartZuHauptzuordnungAuSSerhalbVermoegensgemeinschaft = "GEGEN";
	
		/// <summary>
		/// Nebenzuordnung (außerhalb Vermögensgemeinschaft)
		/// </summary>
		public const string NebenzuordnungAuSSerhalbVermoegensgemeinschaft = "NEBEN";
	}
}
