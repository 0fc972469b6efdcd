namespace Torderel.Raltevan.GlobalShares.DatenelementConstants
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "4.0")]
	internal sealed class DeConst02112Zeitabst
	{
		public const int Id = 2112;
	
		/// <summary>
		/// 10 Jahre
		/// </summary>
		public const string X10Jahre = "J1";
	
		/// <summary>
		/// 20 Jahre
		/// </summary>
		public const string X20Jahre = "J2";
	
		/// <summary>
		/// 30 Jahre
		/// </summary>
		public const string X30Jahre = "J3";
	}
}
