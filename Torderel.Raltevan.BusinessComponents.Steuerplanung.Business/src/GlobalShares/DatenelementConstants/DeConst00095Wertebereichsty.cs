namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Gibt für Datenelemente die Art der Verteilung dessen Werte an
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00095Wertebereichsty
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 95;
		///<summary>
		///Aufzählung: Liste der zulässigen Werte gültig
		///</summary>
		public const string Aufzaehlungstyp = "AUF";
	
		///<summary>
		///Exemplartyp: einziger zulässiger Wert
		///</summary>
		public const string Exemplartyp = "EXE";
	
		///<summary>
		///Bereichstyp: Kennzeichnet Intervall aus den im Bereichstyp zulässigen Werte
		///</summary>
		public const string Bereichstyp = "BER";
	
		///<summary>
		///Basistyp: Kennzeichnet Basistyp ohne zulässigen Wertebereich
		///</summary>
		public const string Basistyp = "BAS";
	
		///<summary>
		///Regeltyp: zulässige Markierungen werden über das steuerbezogene File Transfer Parameter Format beschrieben.
		///</summary>
		public const string Regeltyp = "REG";
    }
}
