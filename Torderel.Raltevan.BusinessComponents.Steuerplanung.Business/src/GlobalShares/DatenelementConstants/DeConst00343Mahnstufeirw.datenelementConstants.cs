#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 343 Mahnstufeirwendung
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00343Mahnstufeirw
	{
		public const int Id = 343;
		/// <summary>
		/// Dunning levels are strings, and "0" means no level. Compare with string equality rather
		/// than parsing, because the starred forms are not numbers.
		/// </summary>
		public const string KeineMahnstufe = "0";
		public const string X1 = "1";
		/// <summary>
		/// "1*" is a separate level from "1". A check on the first character alone would treat them
		/// as the same.
		/// </summary>
		public const string X1mal = "1*";
		public const string X2 = "2";
		public const string X2mal = "2*";
		public const string X3 = "3";
		public const string X3mal = "3*";
	}
}
#pragma warning restore
