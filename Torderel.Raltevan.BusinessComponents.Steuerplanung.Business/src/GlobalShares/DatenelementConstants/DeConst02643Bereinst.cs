namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02643Bereinst
	{
		public const int Id = 2643;
	
		/// <summary>
		/// Pauschale Annahmen einbeziehen
		/// </summary>
		public const string PauschaleAnnahmenEinbeziehen = "PAUSCH";
	
		/// <summary>
		/// Annahmen aus Detailobjekten einbeziehen
		/// </summary>
		public const string AnnahmenAusDetailobjektenEinbeziehen = "DETAIL";
	
		/// <summary>
		/// Pauschale und detaillierte Annahmen einbeziehen
		/// </summary>
		public const string PauschaleUndDetaillierteAnnahmenEinbeziehen = "BEIDES";
	}
}
