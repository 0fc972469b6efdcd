namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02484Planfrag
	{
		public const int Id = 2484;
	
		/// <summary>
		/// Wie entwickeln sich Vermögen und Liquidität?
		/// </summary>
		public const string WieEntwickelnSichVermoegenUndLiquiditaetQuestion = "STAVERM";
	
		/// <summary>
		/// Wie hoch sind Vermögen und Liquidität beim Ruhestandseintritt?
		/// </summary>
		public const string WieHochSindVermoegenUndLiquiditaetBeimRuhestandseintrittQuestion = "ALTVERM";
	
		/// <summary>
		/// Wie hoch sind die Alterversorgungsbezüge beim Ruhestandseintritt?
		/// </summary>
		public const string WieHochSindDieAlterversorgungsbezuegeBeimRuhestandseintrittQuestion = "ALTBEZUG";
	
		/// <summary>
		/// Hat das Vermögen beim Ruhestandseintritt die gewünschte Höhe?
		/// </summary>
		public const string HatDasVermoegenBeimRuhestandseintrittDieGewuenschteHoeheQuestion = "ALTZIEL";
	
		/// <summary>
		/// Wie entwickeln sich Vermögen und Liquidität nach Eintritt eines Risikos?
		/// </summary>
		public const string WieEntwickelnSichVermoegenUndLiquiditaetNachEintrittEinesRisikosQuestion = "RISVERM";
	}
}
