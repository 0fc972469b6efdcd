namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Bankkontobezeichnung
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00365Bankkontobezei
	{
		/// <summary>
		/// Id Bankkontobezeichnung
		/// </summary>
		public const int Id = 365;
	}
}
