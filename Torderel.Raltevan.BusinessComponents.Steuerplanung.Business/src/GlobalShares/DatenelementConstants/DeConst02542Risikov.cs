namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02542Risikov
	{
		public const int Id = 2542;
	
		/// <summary>
		/// Personenrisikoversicherung
		/// </summary>
		public const string Personenrisikoversicherung = "PERSV";
	
		/// <summary>
		/// Sachversicherung
		/// </summary>
		public const string Sachversicherung = "SACHS";
	}
}
