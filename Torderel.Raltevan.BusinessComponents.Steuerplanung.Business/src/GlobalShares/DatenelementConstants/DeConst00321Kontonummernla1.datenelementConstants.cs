#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 321 Kontonummernlaenge1
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00321Kontonummernla1
	{
		public const int Id = 321;
		/// <summary>
		/// Each name Xn carries the value n, from 4 to 10 inclusive. These are the only account
		/// number lengths listed for this element.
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
