namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02650Passivform
	{
		public const int Id = 2650;
	
		/// <summary>
		/// Besitzunternehmen
		/// </summary>
		public const string Besitzunternehmen = "BESITZUN";
	
		/// <summary>
		/// Familienpool-Holding
		/// </summary>
		public const string FamilienpoolHolding = "FAMPOOL";
	
		/// <summary>
		/// Fondsgesellschaft
		/// </summary>
		public const string Fondsgesellschaft = "FONDSG";
	
		/// <summary>
		/// Grundstücksgemeinschaft
		/// </summary>
		public const string Grundstuecksgemeinschaft = "GRUNDGEM";
	
		/// <summary>
		/// Vermögensverwaltung
		/// </summary>
		public const string Vermoegensverwaltung = "VERMWALT";
	}
}
