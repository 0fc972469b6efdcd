namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02560Regaktie
	{
		public const int Id = 2560;
	
		/// <summary>
		/// Westeuropa
		/// </summary>
		public const string Westeuropa = "WESTEU";
	
		/// <summary>
		/// Osteuropa
		/// </summary>
		public const string Osteuropa = "OSTEU";
	
		/// <summary>
		/// Nordamerika
		/// </summary>
		public const string Nordamerika = "NORDAM";
	
		/// <summary>
		/// Mittel- und Südamerika
		/// </summary>
		public const string MittelUndSuedamerika = "SUEDAM";
	
		/// <summary>
		/// Süd- und Ostasien
		/// </summary>
		public const string SuedUndOstasien = "SUEDAS";
	
		/// <summary>
		/// sonstige Wachstumsregion
		/// </summary>
		public const string SonstigeWachstumsregion = "SONSTR";
	}
}
