namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// WB - Nationales Recht
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00398Wbnatrecht
	{
		/// <summary>
		/// Id WB - Nationales Recht
		/// </summary>
		public const int Id = 398;
		/// <summary>
		/// Deutschland
		/// </summary>
		public const string DEDeutschland = "1";
		/// <summary>
		/// Österreich
		/// </summary>
		public const string AtoEsterreich = "2";
	}
}
