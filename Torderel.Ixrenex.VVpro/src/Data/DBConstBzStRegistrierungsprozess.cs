using System.Security.Cryptography;

namespace Torderel.Ixrenex.VVpro.Data 
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DBConstBZStRegistrierungsprozess
	{
		public const string DBTableName = "u_vsa_BZStRegistrierungsprozess";
		public const string DBAliasName = "BZStRegistrierungsprozess";
		 
		public const string IdBZStRegistrierungsprozess = "IdBZStRegistrierungsprozess";
		public const int IdBZStRegistrierungsprozessIndex = 0;

		public const string ProzessSchrittKey = "ProzessSchrittKey";
		public const int ProzessSchrittKeyIndex = 1;

		public const string ProzessSchrittStatus = "ProzessSchrittStatus";
		public const int ProzessSchrittStatusIndex = 2;

		public const string ZusatzInformation1 = "ZusatzInformation1";
		public const int ZusatzInformation1Index = 3;

		public const string ZusatzInformation2 = "ZusatzInformation2";
		public const int ZusatzInformation2Index = 4;

		public const string ZusatzInformation3 = "ZusatzInformation3";
		public const int ZusatzInformation3Index = 5;

		public const string ZusatzInformation4 = "ZusatzInformation4";
		public const int ZusatzInformation4Index = 6;

		public const string ZusatzInformation5 = "ZusatzInformation5";
		public const int ZusatzInformation5Index = 7;

		public const string IdRepresentative = "IdRepresentative";
		public const int IdRepresentativeIndex = 8;

	}
}
