#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 352 Unternehmenstyp
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00352Unternehmenstyp
	{
		public const int Id = 352;
		/// <summary>
		/// Codes 1 to 4. These are a separate scale from the detailed legal forms in element 355,
		/// although both use 1 for Einzelunternehmen.
		/// </summary>
		public const short Einzelunternehmen = 1;
		public const short Personengesellschaft = 2;
		public const short Kapitalgesellschaft = 3;
		public const short Sonderform = 4;
	}
}
#pragma warning restore
