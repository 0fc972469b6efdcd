namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Einstellungen - EHB-Interface (Steuerrecht)
	/// </summary>
	[GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00394Einststebilint
	{
		/// <summary>
		/// Id Einstellungen - EHB-Interface (Steuerrecht)
		/// </summary>
		public const int Id = 394;
		/// <summary>
		/// Steuerbilanzbuchungen in die Umbuchungsspalte stellen
		/// </summary>
		public const short SteuerbilanzbuchungenInDieUmbuchungsspalteStellen = 1;
		/// <summary>
		/// Abschluss- und Steuerbilanzbuchungen im Buchungsmonat ausweisen
		/// </summary>
		public const short AbschlussUndSteuerbilanzbuchungenImBuchungsmonatAusweisen = 2;
		/// <summary>
		/// Abschluss- und Steuerbilanzbuchungen in die Umbuchungsspalte stellen
		/// </summary>
		public const short AbschlussUndSteuerbilanzbuchungenInDieUmbuchungsspalteStellen = 3;
	}
}
