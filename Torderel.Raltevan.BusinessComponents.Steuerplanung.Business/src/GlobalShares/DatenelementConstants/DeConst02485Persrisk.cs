namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02485Persrisk
	{
		public const int Id = 2485;
	
		/// <summary>
		/// Arbeitslosigkeit
		/// </summary>
		public const string Arbeitslosigkeit = "ARBEIT";
	
		/// <summary>
		/// Krankheit
		/// </summary>
		public const string Krankheit = "KRANK";
	
		/// <summary>
		/// Berufsunfähigkeit
		/// </summary>
		public const string Berufsunfaehigkeit = "BERUF";
	
		/// <summary>
		/// Erwerbsunfähigkeit
		/// </summary>
		public const string Erwerbsunfaehigkeit = "ERWERB";
	
		/// <summary>
		/// Unfallinvalidität
		/// </summary>
		public const string Unfallinvaliditaet = "UNFALL";
	
		/// <summary>
		/// Pflegebedürftigkeit
		/// </summary>
		public const string Pflegebeduerftigkeit = "PFLEGE";
	
		/// <summary>
		/// Tod
		/// </summary>
		public const string Tod = "TOD";
	}
}
