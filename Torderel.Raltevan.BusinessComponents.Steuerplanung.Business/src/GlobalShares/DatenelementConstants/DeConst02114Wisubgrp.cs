namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02114Wisubgrp
	{
		public const int Id = 2114;
	
		/// <summary>
		/// Vermögensgemeinschaft
		/// </summary>
		public const string Vermoegensgemeinschaft = "ALLE";
	
		/// <summary>
		/// Ehepaar
		/// </summary>
		public const string Ehepaar = "EHEP";
	
		/// <summary>
		/// Ausgewählter Vermögensbeteiligter
		/// </summary>
		public const string AusgewaehlterVermoegensbeteiligter = "EINE";
	
		/// <summary>
		/// Kombination von Vermögensbeteiligten
		/// </summary>
		public const string KombinationVonVermoegensbeteiligten = "KOMB";
	
		/// <summary>
		/// ausgewählter Familienpool
		/// </summary>
		public const string AusgewaehlterFamilienpool = "POOL";
	}
}
