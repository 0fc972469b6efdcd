namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02541Uvform
	{
		public const int Id = 2541;
	
		/// <summary>
		/// Gesetzliche Unfallversicherung
		/// </summary>
		public const string GesetzlicheUV = "BERUFG";
	
		/// <summary>
		/// Insassen-Unfallversicherung
		/// </summary>
		public const string InsassenUV = "INSASS";
	
		/// <summary>
		/// Private Unfallversicherung
		/// </summary>
		public const string PrivateUV = "PRIVAT";
	}
}
