namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02543Persvers
	{
		public const int Id = 2543;
	
		/// <summary>
		/// Berufsunfähigkeitsversicherung
		/// </summary>
		public const string Berufsunfaehigkeitsversicherung = "BUV";
	
		/// <summary>
		/// Dread Disease Versicherung
		/// </summary>
		public const string DreadDiseaseVersicherung = "DDV";
	
		/// <summary>
		/// Erwerbsunfähigkeitsversicherung
		/// </summary>
		public const string Erwerbsunfaehigkeitsversicherung = "EUV";
	
		/// <summary>
		/// Gesetzliche Kranken- und Pflegeversicherung
		/// </summary>
		public const string GesetzlicheKrankenUndPflegeversicherung = "GKV";
	
		/// <summary>
		/// Private Krankenversicherung
		/// </summary>
		public const string PrivateKrankenversicherung = "PKV";
	
		/// <summary>
		/// Private Pflegeversicherung
		/// </summary>
		public const string PrivatePflegeversicherung = "PPV";
	
		/// <summary>
		/// Risikolebensversicherung
		/// </summary>
		public const string Risikolebensversicherung = "RLV";
	
		/// <summary>
		/// Unfallversicherung
		/// </summary>
		public const string Unfallversicherung = "UV";
	
		/// <summary>
		/// sonstige Personenversicherung
		/// </summary>
		public const string SonstigePersonenversicherung = "SPV";
	}
}
