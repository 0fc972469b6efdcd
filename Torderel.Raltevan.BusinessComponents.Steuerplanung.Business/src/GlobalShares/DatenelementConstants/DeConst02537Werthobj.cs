namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02537Werthobj
	{
		public const int Id = 2537;
	
		/// <summary>
		/// Auszahlung (Nebenauszahlung)
		/// </summary>
		public const string AuszahlungNebenauszahlung = "AUSGABEN";
	
		/// <summary>
		/// Sollzinsen
		/// </summary>
		public const string Sollzinsen = "AUSGABEN2";
	
		/// <summary>
		/// Geldentnahmen (Haupteininzahlung/Auszahlung)
		/// </summary>
		public const string GeldentnahmenHaupteininzahlungAuszahlung = "EINNAHMEN";
	
		/// <summary>
		/// Nebeneinzahlung
		/// </summary>
		public const string Nebeneinzahlung = "EINNAHMEN2";
	
		/// <summary>
		/// Geldeinlagen (Kapitalinvestition/Kreditauszahlung)
		/// </summary>
		public const string GeldeinlagenKapitalinvestitionKreditauszahlung = "SPARBETRAG";
	
		/// <summary>
		/// Tilgung/Verkaufserlös
		/// </summary>
		public const string TilgungVerkaufserloes = "TILGUNG";
	
		/// <summary>
		/// Verkaufskosten
		/// </summary>
		public const string Verkaufskosten = "VERKAUFKOSTEN";
	}
}
