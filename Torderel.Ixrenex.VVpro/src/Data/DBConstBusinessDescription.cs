using System.Security.Cryptography;

namespace Torderel.Ixrenex.VVpro.Data 
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DBConstBusinessDescription
	{
		public const string DBTableName = "u_vsa_BusinessDescription";
		public const string DBAliasName = "BusinessDescription";
		 
		public const string NaceCode = "NACECode";
		public const int NaceCodeIndex = 0;

		public const string Bezeichnung = "Bezeichnung";
		public const int BezeichnungIndex = 1;

		public const string ZusatzInformation1 = "ZusatzInformation1";
		public const int ZusatzInformation1Index = 2;

		public const string ZusatzInformation2 = "ZusatzInformation2";
		public const int ZusatzInformation2Index = 3;

		public const string ZusatzInformation3 = "ZusatzInformation3";
		public const int ZusatzInformation3Index = 4;

		public const string ZusatzInformation4 = "ZusatzInformation4";
		public const int ZusatzInformation4Index = 5;

		public const string ZusatzInformation5 = "ZusatzInformation5";
		public const int ZusatzInformation5Index = 6;

	}
}
