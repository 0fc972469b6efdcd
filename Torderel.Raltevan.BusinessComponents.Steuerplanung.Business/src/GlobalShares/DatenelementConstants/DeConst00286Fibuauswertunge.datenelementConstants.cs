#pragma warning disable

namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Datenelement 286 Fibu-Auswertungen
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00286Fibuauswertunge
	{
		/// <summary>
		/// Id matches the number 286. The report codes below are six-digit values with gaps between
		/// them, so they cannot be derived from their position or used as array indexes.
		/// </summary>
		public const int Id = 286;

		/// <summary>
		/// ENUM Fibu: Umbuchungsliste
		/// </summary>
		public const int Umbuchungsliste = 400001;

		/// <summary>
		/// ENUM Fibu: Bilanzentwicklungsuebersicht
		/// </summary>
		public const int Bilanzentwicklungsuebersicht = 400020;

		/// <summary>
		/// ENUM Fibu: Entwicklungsuebersicht
		/// </summary>
		public const int Entwicklungsuebersicht = 400030;

		/// <summary>
		/// ENUM Fibu: Pruefjournal
		/// </summary>
		public const int Pruefjournal = 400040;

		/// <summary>
		/// ENUM Fibu: Erfassungsprotokoll
		/// </summary>
		public const int Erfassungsprotokoll = 400050;

		/// <summary>
		/// ENUM Fibu: Abstimmprotokoll
		/// </summary>
		public const int Abstimmprotokoll = 400051;

		/// <summary>
		/// ENUM Fibu: Abstimmungsliste
		/// </summary>
		public const int Abstimmungsliste = 400052;

		/// <summary>
		/// ENUM Fibu: EntwicklungAnlagenkonto
		/// </summary>
		public const int EntwicklungAnlagenkonto = 400053;

		/// <summary>
		/// ENUM Fibu: Kontoblatt
		/// </summary>
		public const int Kontoblatt = 400060;
	}
}
#pragma warning restore
