using System.Security.Cryptography;

namespace Torderel.Ixrenex.VVpro.Data 
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DBConstCountry
	{
		public const string DBTableName = "u_vsa_Country";
		public const string DBAliasName = "Country";
		 
		public const string Landeswaehrung = "Landeswaehrung";
		public const int LandeswaehrungIndex = 0;

		public const string GueltigAB = "Gueltig_ab";
		public const int GueltigABIndex = 1;

		public const string IdCountryIsoCode = "IdCountryISOCode";
		public const int IdCountryIsoCodeIndex = 2;

		public const string CountryCodeForUstId = "CountryCodeForUstId";
		public const int CountryCodeForUstIdIndex = 3;

		public const string ZusatzInformation2 = "ZusatzInformation2";
		public const int ZusatzInformation2Index = 4;

		public const string ZusatzInformation3 = "ZusatzInformation3";
		public const int ZusatzInformation3Index = 5;

		public const string ZusatzInformation4 = "ZusatzInformation4";
		public const int ZusatzInformation4Index = 6;

		public const string ZusatzInformation5 = "ZusatzInformation5";
		public const int ZusatzInformation5Index = 7;

	}
}
