namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02561Braaktie
	{
		public const int Id = 2561;
	
		/// <summary>
		/// Bau/Immo.
		/// </summary>
		public const string BauImmobilien = "BAUIMMO";
	
		/// <summary>
		/// Chemie/Pharma.
		/// </summary>
		public const string ChemiePharma = "CHEMIE";
	
		/// <summary>
		/// Dienstleistungen
		/// </summary>
		public const string Dienstleistungen = "DIENSTL";
	
		/// <summary>
		/// Elektrotechn./Masch.bau
		/// </summary>
		public const string ElektrotechnikMaschinenbau = "ELEKTRO";
	
		/// <summary>
		/// Energie/Versorger
		/// </summary>
		public const string EnergieVersorger = "ENERGIE";
	
		/// <summary>
		/// Fahrzeuge
		/// </summary>
		public const string Fahrzeuge = "FAHRZEUG";
	
		/// <summary>
		/// Finanzdienstleistung.
		/// </summary>
		public const string Finanzdienstleistungen = "FINANZD";
	
		/// <summary>
		/// Freizeit/Tourismus
		/// </summary>
		public const string FreizeitTourismus = "FREITOUR";
	
		/// <summary>
		/// Handel
		/// </summary>
		public const string Handel = "HANDEL";
	
		/// <summary>
		/// Hard-/Software
		/// </summary>
		public const string HardSoftware = "HARDSOFT";
	
		/// <summary>
		/// Konsumgüter
		/// </summary>
		public const string Konsumgueter = "KONSUMG";
	
		/// <summary>
		/// Kommunikation
		/// </summary>
		public const string Kommunikation = "KOMMUNIK";
	
		/// <summary>
		/// Kunststoffe/Glas
		/// </summary>
		public const string KunststoffeGlas = "KUNSGLAS";
	
		/// <summary>
		/// Medien
		/// </summary>
		public const string Medien = "MEDIEN";
	
		/// <summary>
		/// Mischkonzerne
		/// </summary>
		public const string Mischkonzerne = "MISCHKON";
	
		/// <summary>
		/// Nahrungsm./Getränke
		/// </summary>
		public const string NahrungsmittelGetraenke = "NAHRGETR";
	
		/// <summary>
		/// Rohstoffe
		/// </summary>
		public const string Rohstoffe = "ROHSTOFF";
	
		/// <summary>
		/// Transport/Verkehr
		/// </summary>
		public const string TransportVerkehr = "TRANVERK";
	
		/// <summary>
		/// sonstige Branche
		/// </summary>
		public const string SonstigeBranche = "SONSTBRA";
	}
}
