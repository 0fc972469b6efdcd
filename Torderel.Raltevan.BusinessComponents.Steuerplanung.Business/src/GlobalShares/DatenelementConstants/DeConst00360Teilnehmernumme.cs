namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Teilnehmernummer/Durchwahl
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00360Teilnehmernumme
	{
		/// <summary>
		/// Id Teilnehmernummer/Durchwahl
		/// </summary>
		public const int Id = 360;
	}
}
