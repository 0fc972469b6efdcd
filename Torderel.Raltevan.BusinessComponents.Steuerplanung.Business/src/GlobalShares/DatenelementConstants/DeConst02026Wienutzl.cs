namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02026Wienutzl
	{
		public const int Id = 2026;
	
		/// <summary>
		/// Altenteilslast
		/// </summary>
		public const string Altenteilslast = "LALTEN";
	
		/// <summary>
		/// Erbbauzinsverpflichtung
		/// </summary>
		public const string Erbbauzinsverpflichtung = "LERBBA";
	
		/// <summary>
		/// Last aus Dauerwohn-/Nutzungsrecht
		/// </summary>
		public const string LastAusDauerwohnNutzungsrecht = "LNUTZR";
	
		/// <summary>
		/// Last aus Wohnungsrecht
		/// </summary>
		public const string LastAusWohnungsrecht = "LWOHNR";
	
		/// <summary>
		/// Nieß&#xD;
		/// Nießbrauchslast
		/// </summary>
		public const string NieSSbrauchslast = "LNIESB";
	
		/// <summary>
		/// Privatrenten-, Pensionslast
		/// </summary>
		public const string PrivatrentenPensionslast = "LPRIVA";
	
		/// <summary>
		/// Reallast
		/// </summary>
		public const string Reallast = "REALL";
	
		/// <summary>
		/// Unterhaltsverpflichtung
		/// </summary>
		public const string Unterhaltsverpflichtung = "LUNTER";
	
		/// <summary>
		/// Sonstige dauernde Last
		/// </summary>
		public const string SonstigeDauerndeLast = "LSONDA";
	}
}
