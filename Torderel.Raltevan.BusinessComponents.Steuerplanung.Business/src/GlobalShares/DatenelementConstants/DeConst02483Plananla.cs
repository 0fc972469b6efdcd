namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02483Plananla
	{
		public const int Id = 2483;
	
		/// <summary>
		/// Private Finanzsituation prognostizieren mit Fortschreibung des Status quo
		/// </summary>
		public const string PrivateFinanzsituationPrognostizierenMitFortschreibungDesStatusQuo = "STAQUO";
	
		/// <summary>
		/// Vermögen und Liquidität planen / Risiko und Ruhestand simulieren
		/// </summary>
		public const string VermoegenUndLiquiditaetPlanenRisikoUndRuhestandSimulieren = "SIMULA";
	}
}
