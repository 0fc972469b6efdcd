namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	/// <summary>
	/// Rufnummer OHNE Vorwahlnummer (adressatenbezogen, z.B. Direktwahl, Durchwahl, PRIVAT, FAX, TELEX,...
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst00108Rufnummerteiln
	{
		/// <summary>
		/// Name des Datenelements
		/// </summary>
		///<lastGeneratedAt>27.11.2018 10:40:35</lastGeneratedAt>
		public const int Id = 108;
	}
}
