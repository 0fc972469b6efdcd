#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 322 Kontonummernlaenge2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00322Kontonummernla2
	{
		public const int Id = 322;
		/// <summary>
		/// This list duplicates the one in element 321 but is a separate constant set. Changing one
		/// list does not change the other.
		/// </summary>
		public const short X4 = 4;
		public const short X5 = 5;
		public const short X6 = 6;
		public const short X7 = 7;
		public const short X8 = 8;
		public const short X9 = 9;
		public const short X10 = 10;
	}
}
#pragma warning restore
