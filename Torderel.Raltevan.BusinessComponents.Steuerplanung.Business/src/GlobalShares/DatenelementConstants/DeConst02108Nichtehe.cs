namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02108Nichtehe
	{
		public const int Id = 2108;
	
		/// <summary>
		/// Verschiedengeschlechtliche Lebenspartner
		/// </summary>
		public const string VerschiedengeschlechtlicheLebenspartner = "VERSCH";
	
		/// <summary>
		/// Gleichgeschlechtliche Lebenspartner
		/// </summary>
		public const string GleichgeschlechtlicheLebenspartner = "GLEICH";
	}
}
