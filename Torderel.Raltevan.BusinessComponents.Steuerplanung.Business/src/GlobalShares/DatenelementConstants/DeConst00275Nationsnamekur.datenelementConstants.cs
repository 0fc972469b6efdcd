#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 275 Nationsname kurz
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00275Nationsnamekur
	{
		/// <summary>
		/// Id matches the number 275 in the class name. No allowed values are listed for this
		/// element.
		/// </summary>
		public const int Id = 275;
	}
}
#pragma warning restore
