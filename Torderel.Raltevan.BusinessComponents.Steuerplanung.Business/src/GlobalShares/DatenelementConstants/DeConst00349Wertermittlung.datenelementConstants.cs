#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 349 Wertermittlung
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00349Wertermittlung
	{
		public const int Id = 349;
		/// <summary>
		/// Standard is 0, the default value of a short. A field that was never set therefore reads
		/// as Standard.
		/// </summary>
		public const short Standard = 0;
		public const short VJVergleichNachJahresbezogenemSchema = 1;
		public const short VJVergleichNachAktuellemSchema = 2;
	}
}
#pragma warning restore
