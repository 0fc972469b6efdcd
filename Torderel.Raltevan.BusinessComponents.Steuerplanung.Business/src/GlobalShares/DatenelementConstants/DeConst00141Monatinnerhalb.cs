namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Monat innerhalb des Jahres (MM)
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00141Monatinnerhalb
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 141;
		///<summary>
		///Januar
		///</summary>
		public const short Januar = 1;
	
		///<summary>
		///Februar
		///</summary>
		public const short Februar = 2;
	
		///<summary>
		///März
		///</summary>
		public const short Maerz = 3;
	
		///<summary>
		///April
		///</summary>
		public const short April = 4;
	
		///<summary>
		///Mai
		///</summary>
		public const short Mai = 5;
	
		///<summary>
		///Juni
		///</summary>
		public const short Juni = 6;
	
		///<summary>
		///Juli
		///</summary>
		public const short Juli = 7;
	
		///<summary>
		///August
		///</summary>
		public const short August = 8;
	
		///<summary>
		///September
		///</summary>
		public const short September = 9;
	
		///<summary>
		///Oktober
		///</summary>
		public const short Oktober = 10;
	
		///<summary>
		///November
		///</summary>
		public const short November = 11;
	
		///<summary>
		///Dezember
		///</summary>
		public const short Dezember = 12;
    }
}
