#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 340 Kommunikationsmittel
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00340Kommunikationsm
	{
		public const int Id = 340;
		/// <summary>
		/// There is no code 4: Internet is 3 and Fax is 5. Code a mapping by value and do not
		/// assume the codes are contiguous.
		/// </summary>
		public const short Telefon = 1;
		public const short EMail = 2;
		public const short Internet = 3;
		public const short Fax = 5;
		public const short Sonstige = 6;
	}
}
#pragma warning restore
