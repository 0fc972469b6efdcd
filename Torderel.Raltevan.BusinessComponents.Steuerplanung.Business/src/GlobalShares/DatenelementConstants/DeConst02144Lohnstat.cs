namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02144Lohnstat
	{
		public const int Id = 2144;
	
		/// <summary>
		/// offen
		/// </summary>
		public const char Offen = 'O';
	
		/// <summary>
		/// erstellt
		/// </summary>
		public const char Erstellt = 'E';
	
		/// <summary>
		/// in Arbeit
		/// </summary>
		public const char InArbeit = 'I';
	
		/// <summary>
		/// abgeschlossen
		/// </summary>
		public const char Abgeschlossen = 'A';
	}
}
