#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 339 Postleitzahl (in Identifizierung gemischdatentyp: bei Adresse numerischnull)
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00339Postleitzahli
	{
		public const int Id = 339;
	}
}
#pragma warning restore
