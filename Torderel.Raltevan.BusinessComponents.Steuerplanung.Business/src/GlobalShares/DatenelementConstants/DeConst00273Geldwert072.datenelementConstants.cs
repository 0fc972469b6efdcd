#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 273 Geldwert, 7,2
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00273Geldwert072
	{
		/// <summary>
		/// Id always equals the number in the class name and summary. A C# const is copied into
		/// every call site at compile time, so changing it only takes effect where the using code
		/// is rebuilt.
		/// </summary>
		public const int Id = 273;
	}
}
#pragma warning restore
