#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 332 Buchungstyp
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00332Buchungstyp
	{
		public const int Id = 332;
		/// <summary>
		/// Codes start at 1, so 0 is not a valid booking type here and can serve as a detectable
		/// unset value.
		/// </summary>
		public const short Forderung = 1;
		public const short Erloes = 2;
		public const short InterneVerrechnung = 3;
	}
}
#pragma warning restore
