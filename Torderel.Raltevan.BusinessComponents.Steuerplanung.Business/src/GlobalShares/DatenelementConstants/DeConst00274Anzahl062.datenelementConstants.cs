#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 274 Anzahl, 06,2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00274Anzahl062
	{
		/// <summary>
		/// Id matches the number 274 in the class name. This element defines no allowed values, so
		/// any value passes as far as this class is concerned.
		/// </summary>
		public const int Id = 274;
	}
}
#pragma warning restore
