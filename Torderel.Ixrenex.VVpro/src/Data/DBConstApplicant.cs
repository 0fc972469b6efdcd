using System.Security.Cryptography;

namespace Torderel.Ixrenex.VVpro.Data 
{
	[System.CodeDom.Compiler.GeneratedCode("SOLVERIA Cockpit", "2.2")]
	public sealed class DBConstApplicant
	{
		public const string DBTableName = "u_vsa_Applicant";
		public const string DBAliasName = "Applicant";
		 
		public const string EUTraderIdType = "EUTraderIdType";
		public const int EUTraderIdTypeIndex = 0;

		public const string VatIdentificationNumber = "VATIdentificationNumber";
		public const int VatIdentificationNumberIndex = 1;

		public const string TaxReferenceNumber = "TaxReferenceNumber";
		public const int TaxReferenceNumberIndex = 2;

		public const string IdApplicant = "IdApplicant";
		public const int IdApplicantIndex = 3;

		public const string Firstname = "Firstname";
		public const int FirstnameIndex = 4;

		public const string Lastname = "Lastname";
		public const int LastnameIndex = 5;

		public const string NameFree = "NameFree";
		public const int NameFreeIndex = 6;

		public const string TelephoneNumber = "TelephoneNumber";
		public const int TelephoneNumberIndex = 7;

		public const string EmailAddress = "EmailAddress";
		public const int EmailAddressIndex = 8;

		public const string CountryCode = "CountryCode";
		public const int CountryCodeIndex = 9;

		public const string Street = "Street";
		public const int StreetIndex = 10;

		public const string BuildingIdentifier = "BuildingIdentifier";
		public const int BuildingIdentifierIndex = 11;

		public const string PostCode = "PostCode";
		public const int PostCodeIndex = 12;

		public const string City = "City";
		public const int CityIndex = 13;

		public const string DefaultBusinessDescriptionList = "DefaultBusinessDescriptionList";
		public const int DefaultBusinessDescriptionListIndex = 14;

		public const string IdMandant = "IdMandant";
		public const int IdMandantIndex = 15;

		public const string UseDefaultProRata = "UseDefaultProRata";
		public const int UseDefaultProRataIndex = 16;

		public const string DefaultProRataValue = "DefaultProRataValue";
		public const int DefaultProRataValueIndex = 17;

		public const string SddTimestamp = "SddTimestamp";
		public const int SddTimestampIndex = 18;

		public const string SddGuId = "SddGuid";
		public const int SddGuIdIndex = 19;

		public const string ValidierungErfolgreichMitVersion = "ValidierungErfolgreichMitVersion";
		public const int ValidierungErfolgreichMitVersionIndex = 20;

		public const string ArchivConstraintGuId = "ArchivConstraintGuid";
		public const int ArchivConstraintGuIdIndex = 21;

		public const string ZusatzInformation2 = "ZusatzInformation2";
		public const int ZusatzInformation2Index = 22;

		public const string ZusatzInformation3 = "ZusatzInformation3";
		public const int ZusatzInformation3Index = 23;

		public const string ZusatzInformation4 = "ZusatzInformation4";
		public const int ZusatzInformation4Index = 24;

		public const string ZusatzInformation5 = "ZusatzInformation5";
		public const int ZusatzInformation5Index = 25;

	}
}
