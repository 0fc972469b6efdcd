namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02083Kredsich
	{
		public const int Id = 2083;
	
		/// <summary>
		/// Realkreditsicherheit
		/// </summary>
		public const string Realkreditsicherheit = "REAKS";
	
		/// <summary>
		/// Personalkreditsicherheit
		/// </summary>
		public const string Personalkreditsicherheit = "PERKS";
	}
}
