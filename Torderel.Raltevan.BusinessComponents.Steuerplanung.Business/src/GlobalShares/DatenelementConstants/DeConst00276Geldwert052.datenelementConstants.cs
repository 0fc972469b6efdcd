#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 276 Geldwert, 5,2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00276Geldwert052
	{
		/// <summary>
		/// Id matches the number 276 in the class name. The precision in the summary is descriptive
		/// only and is not enforced here.
		/// </summary>
		public const int Id = 276;
	}
}
#pragma warning restore
