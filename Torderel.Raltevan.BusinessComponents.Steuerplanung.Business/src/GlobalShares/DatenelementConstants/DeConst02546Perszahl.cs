namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02546Perszahl
	{
		public const int Id = 2546;
	
		/// <summary>
		/// Einzahlung personenbezogen
		/// </summary>
		public const string EinzahlungPersonenbezogen = "EINZ";
	
		/// <summary>
		/// Auszahlung personenbezogen
		/// </summary>
		public const string AuszahlungPersonenbezogen = "AUSZ";
	}
}
