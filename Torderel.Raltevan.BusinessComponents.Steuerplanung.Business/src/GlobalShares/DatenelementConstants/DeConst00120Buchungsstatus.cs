namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Buchungsstatus-Schlüssel
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00120Buchungsstatus
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 120;
		///<summary>
		///Niederschlagung
		///</summary>
		public const short Niederschlagung = 1;
	
		///<summary>
		///Aussetzung der Vollziehung
		///</summary>
		public const short AussetzungDerVollziehung = 2;
	
		///<summary>
		///Aufhebung
		///</summary>
		public const short Aufhebung = 3;
	
		///<summary>
		///Erlass
		///</summary>
		public const short Erlass = 4;
    }
}
