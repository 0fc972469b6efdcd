#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 277 Bezeichnung 06,5
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00277Bezeichnung065
	{
		/// <summary>
		/// Id matches the number 277 in the class name. No allowed values are listed for this
		/// element.
		/// </summary>
		public const int Id = 277;
	}
}
#pragma warning restore
