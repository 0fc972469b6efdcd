namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02539Verswert
	{
		public const int Id = 2539;
	
		/// <summary>
		/// monatliches Krankengeld
		/// </summary>
		public const string MonatlichesKrankengeld = "KRANKGELD";
	
		/// <summary>
		/// monatliches Pflegegeld Pflegestufe I
		/// </summary>
		public const string MonatlichesPflegegeldPflegestufeI = "PFLEGGELD1";
	
		/// <summary>
		/// monatliches Pflegegeld Pflegestufe II
		/// </summary>
		public const string MonatlichesPflegegeldPflegestufeII = "PFLEGGELD2";
	
		/// <summary>
		/// monatliches Pflegegeld Pflegestufe III
		/// </summary>
		public const string MonatlichesPflegegeldPflegestufeIii = "PFLEGGELD3";
	
		/// <summary>
		/// Todesfallsumme
		/// </summary>
		public const string Todesfallsumme = "TODSUMME";
	
		/// <summary>
		/// Erhöhungssumme beim Unfalltod
		/// </summary>
		public const string ErhoehungssummeBeiUnfalltod = "UNFALLSUMM";
	
		/// <summary>
		/// Versicherungssumme
		/// </summary>
		public const string Versicherungssumme = "VERSSUMM";
	
		/// <summary>
		/// monatliche Rente
		/// </summary>
		public const string MonatlicheRente = "RENTE";
	
		/// <summary>
		/// Vollinvaliditätsleistung
		/// </summary>
		public const string Vollinvaliditaetsleistung = "VOLLINVAL";
	
		/// <summary>
		/// monatliche Hinterbliebenenrente
		/// </summary>
		public const string MonatlicheHinterbliebenenrente = "HINTRENTE";
	
		/// <summary>
		/// monatliche Unfallrente
		/// </summary>
		public const string MonatlicheUnfallrente = "UNFALLRENT";
	
		/// <summary>
		/// alle Schäden
		/// </summary>
		public const string AlleSchaeden = "ALLESCHAD";
	
		/// <summary>
		/// Personenschäden pro Person
		/// </summary>
		public const string PersonenschaedenProPerson = "PERSSCHAD";
	
		/// <summary>
		/// Sachschäden
		/// </summary>
		public const string Sachschaeden = "SACHSCHAD";
	
		/// <summary>
		/// andere Schäden
		/// </summary>
		public const string AndereSchaeden = "ANDSCHAD";
	
		/// <summary>
		/// Sollzins
		/// </summary>
		public const string Sollzins = "SOLLZINS";
	
		/// <summary>
		/// Überziehungszins
		/// </summary>
		public const string UEberziehungszins = "UEBERZINS";
	
		/// <summary>
		/// Habenzins
		/// </summary>
		public const string Habenzins = "HABENZINS";
	
		/// <summary>
		/// Regelabschreibung
		/// </summary>
		public const string Regelabschreibung = "REGELAFA";
	
		/// <summary>
		/// Sonderabschreibung
		/// </summary>
		public const string Sonderabschreibung = "SONDERAFA";
	}
}
