namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Telefonvorwahl
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00359Telefonvorwahl
	{
		/// <summary>
		/// Id Telefonvorwahl
		/// </summary>
		public const int Id = 359;
	}
}
