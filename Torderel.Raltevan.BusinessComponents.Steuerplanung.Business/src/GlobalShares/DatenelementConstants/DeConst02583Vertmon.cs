namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02583Vertmon
	{
		public const int Id = 2583;
	
		/// <summary>
		/// keine Verteilung
		/// </summary>
		public const string KeineVerteilung = "NODISTRIB";
	
		/// <summary>
		/// Gleichverteilung
		/// </summary>
		public const string Gleichverteilung = "EQUAL";
	
		/// <summary>
		/// Verteilung wie Vorjahr
		/// </summary>
		public const string VerteilungWieVorjahr = "PREVYEAR";
	
		/// <summary>
		/// benutzerdefinierte Verteilung
		/// </summary>
		public const string BenutzerdefinierteVerteilung = "USERSPEC";
	}
}
