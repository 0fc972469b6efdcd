#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 356 Unternehmens-form2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00356Unternehmensfo2
	{
		/// <summary>
		/// Id matches the number 356 in the class name. Unlike element 355, this element defines no
		/// legal-form values.
		/// </summary>
		public const int Id = 356;
	}
}
#pragma warning restore
