namespace Torderel.Ixrenex.VVpro.Data
{
    using System.Data.Common;
    using Torderel.Ixrenex.VVpro.Interface;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstVVBeleg
    {
        public const string DBTableName = "u_vsa_VVBeleg";
        public const string DBAliasName = "VVBeleg";
    
        // Column names
        public const string CurrencyDocument = "CurrencyDocument";
        public const string CurrencyRefundCountry = "CurrencyRefundCountry";
        public const string ExchangeRateDocumentToRefundCountry = "ExchangeRate_Document_to_RefundCountry";
        public const string ReferenceNumber = "ReferenceNumber";
        public const string IssuingDate = "IssuingDate";
        public const string TaxableAmount = "TaxableAmount";
        public const string VatAmount = "VATAmount";
        public const string ProRataRate = "ProRataRate";
        public const string DeductibleVatAmount = "DeductibleVATAmount";
        public const string IrwBruttobetrag = "IRWBruttobetrag";
        public const string Herkunft = "Herkunft";
        public const string BelegArt = "BelegArt";
        public const string IdVVBeleg = "IdVVBeleg";
        public const string ReferenzIdIrwBuchung = "ReferenzIdIRWBuchung";
        public const string DigitalenBelegMitsenden = "DigitalenBelegMitsenden";
        public const string SequenceNumber = "SequenceNumber";
        public const string IdVatRefundApplication = "IdVATRefundApplication";
        public const string IdSupplier = "IdSupplier";
        public const string IdCountryIsoCode = "IdCountryISOCode";
        public const string GueltigAB = "Gueltig_ab";
        public const string BelegValidierungErfolgreichMitVersion = "BelegValidierungErfolgreichMitVersion";
        public const string SentDateTime = "SentDateTime";
        public const string IdMandant = "IdMandant";
        public const string SentPosition = "SentPosition";
        public const string ReferenzIdIrwBuchungGeneralumkehr = "ReferenzIdIRWBuchungGeneralumkehr";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int CurrencyDocumentIndex = 0;
        public const int CurrencyRefundCountryIndex = 1;
        public const int ExchangeRateDocumentToRefundCountryIndex = 2;
        public const int ReferenceNumberIndex = 3;
        public const int IssuingDateIndex = 4;
        public const int TaxableAmountIndex = 5;
        public const int VatAmountIndex = 6;
        public const int ProRataRateIndex = 7;
        public const int DeductibleVatAmountIndex = 8;
        public const int IrwBruttobetragIndex = 9;
        public const int HerkunftIndex = 10;
        public const int BelegArtIndex = 11;
        public const int IdVVBelegIndex = 12;
        public const int ReferenzIdIrwBuchungIndex = 13;
        public const int DigitalenBelegMitsendenIndex = 14;
        public const int SequenceNumberIndex = 15;
        public const int IdVatRefundApplicationIndex = 16;
        public const int IdSupplierIndex = 17;
        public const int IdCountryIsoCodeIndex = 18;
        public const int GueltigABIndex = 19;
        public const int BelegValidierungErfolgreichMitVersionIndex = 20;
        public const int SentDateTimeIndex = 21;
        public const int IdMandantIndex = 22;
        public const int SentPositionIndex = 23;
        public const int ReferenzIdIrwBuchungGeneralumkehrIndex = 24;
        public const int ZusatzInformation1Index = 25;
        public const int ZusatzInformation2Index = 26;
        public const int ZusatzInformation3Index = 27;
        public const int ZusatzInformation4Index = 28;
        public const int ZusatzInformation5Index = 29;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstVonIrwReferenzierteArchivierteBelege
    {
        public const string DBTableName = "u_vsa_VonIRWReferenzierteArchivierteBelege";
        public const string DBAliasName = "VonIRWReferenzierteArchivierteBelege";
    
        // Column names
        public const string Id = "Id";
        public const string ReferenzIdIrwBuchung = "ReferenzIdIRWBuchung";
    
        // Column indexes
        public const int IdIndex = 0;
        public const int ReferenzIdIrwBuchungIndex = 1;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstVatRefundApplicationPackageBlob
    {
        public const string DBTableName = "u_vsa_VATRefundApplicationPackageBlob";
        public const string DBAliasName = "VATRefundApplicationPackageBlob";
    
        // Column names
        public const string IdVatRefundApplicationPackageBlob = "IdVATRefundApplicationPackageBlob";
        public const string FileBinary = "FileBinary";
        public const string IdVatRefundApplicationPackage = "IdVATRefundApplicationPackage";
        public const string FileName = "FileName";
        public const string FileTyp = "FileTyp";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdVatRefundApplicationPackageBlobIndex = 0;
        public const int FileBinaryIndex = 1;
        public const int IdVatRefundApplicationPackageIndex = 2;
        public const int FileNameIndex = 3;
        public const int FileTypIndex = 4;
        public const int ZusatzInformation1Index = 5;
        public const int ZusatzInformation2Index = 6;
        public const int ZusatzInformation3Index = 7;
        public const int ZusatzInformation4Index = 8;
        public const int ZusatzInformation5Index = 9;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstVatRefundApplicationPackage
    {
        public const string DBTableName = "u_vsa_VATRefundApplicationPackage";
        public const string DBAliasName = "VATRefundApplicationPackage";
    
        // Column names
        public const string SentDateTime = "SentDateTime";
        public const string Elma5Version = "ELMA5Version";
        public const string IdVatRefundApplicationPackage = "IdVATRefundApplicationPackage";
        public const string PaketName = "PaketName";
        public const string BelegeValidierungErfolgreichMitVersion = "BelegeValidierungErfolgreichMitVersion";
        public const string AntraegeValidierungErfolgreichMitVersion = "AntraegeValidierungErfolgreichMitVersion";
        public const string PaketValidierungErfolgreichMitVersion = "PaketValidierungErfolgreichMitVersion";
        public const string IdMandant = "IdMandant";
        public const string Notiz = "Notiz";
        public const string IdRepresentative = "IdRepresentative";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int SentDateTimeIndex = 0;
        public const int Elma5VersionIndex = 1;
        public const int IdVatRefundApplicationPackageIndex = 2;
        public const int PaketNameIndex = 3;
        public const int BelegeValidierungErfolgreichMitVersionIndex = 4;
        public const int AntraegeValidierungErfolgreichMitVersionIndex = 5;
        public const int PaketValidierungErfolgreichMitVersionIndex = 6;
        public const int IdMandantIndex = 7;
        public const int NotizIndex = 8;
        public const int IdRepresentativeIndex = 9;
        public const int ZusatzInformation1Index = 10;
        public const int ZusatzInformation2Index = 11;
        public const int ZusatzInformation3Index = 12;
        public const int ZusatzInformation4Index = 13;
        public const int ZusatzInformation5Index = 14;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstVatRefundApplication
    {
        public const string DBTableName = "u_vsa_VATRefundApplication";
        public const string DBAliasName = "VATRefundApplication";
    
        // Column names
        public const string ReferenceNumber = "ReferenceNumber";
        public const string Eingangsdatum = "Eingangsdatum";
        public const string RefundPeriodStart = "RefundPeriod_Start";
        public const string RefundPeriodEnd = "RefundPeriod_End";
        public const string IdVatRefundApplication = "IdVATRefundApplication";
        public const string TaxReferenceNumber = "TaxReferenceNumber";
        public const string ErklaerungKeineLeistungen = "Erklaerung_KeineLeistungen";
        public const string ErklaerungBestLeistungen1 = "Erklaerung_BestLeistungen1";
        public const string ErklaerungBestLeistungen2 = "Erklaerung_BestLeistungen2";
        public const string BusinessDescriptionList = "BusinessDescriptionList";
        public const string ErklaerungNurUmsaetze = "Erklaerung_NurUmsaetze";
        public const string IdVatRefundApplicationParent = "IdVATRefundApplicationParent";
        public const string IdDetailedBankAccount = "IdDetailedBankAccount";
        public const string IdRepresentative = "IdRepresentative";
        public const string IdCountryIsoCode = "IdCountryISOCode";
        public const string GueltigAB = "Gueltig_ab";
        public const string IdApplicant = "IdApplicant";
        public const string Notiz = "Notiz";
        public const string IdVatRefundApplicationPackage = "IdVATRefundApplicationPackage";
        public const string AntragValidierungErfolgreichMitVersion = "AntragValidierungErfolgreichMitVersion";
        public const string BelegeValidierungErfolgreichMitVersion = "BelegeValidierungErfolgreichMitVersion";
        public const string SentDateTime = "SentDateTime";
        public const string IdMandant = "IdMandant";
        public const string Typ = "Typ";
        public const string SentPosition = "SentPosition";
        public const string UserState = "UserState";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int ReferenceNumberIndex = 0;
        public const int EingangsdatumIndex = 1;
        public const int RefundPeriodStartIndex = 2;
        public const int RefundPeriodEndIndex = 3;
        public const int IdVatRefundApplicationIndex = 4;
        public const int TaxReferenceNumberIndex = 5;
        public const int ErklaerungKeineLeistungenIndex = 6;
        public const int ErklaerungBestLeistungen1Index = 7;
        public const int ErklaerungBestLeistungen2Index = 8;
        public const int BusinessDescriptionListIndex = 9;
        public const int ErklaerungNurUmsaetzeIndex = 10;
        public const int IdVatRefundApplicationParentIndex = 11;
        public const int IdDetailedBankAccountIndex = 12;
        public const int IdRepresentativeIndex = 13;
        public const int IdCountryIsoCodeIndex = 14;
        public const int GueltigABIndex = 15;
        public const int IdApplicantIndex = 16;
        public const int NotizIndex = 17;
        public const int IdVatRefundApplicationPackageIndex = 18;
        public const int AntragValidierungErfolgreichMitVersionIndex = 19;
        public const int BelegeValidierungErfolgreichMitVersionIndex = 20;
        public const int SentDateTimeIndex = 21;
        public const int IdMandantIndex = 22;
        public const int TypIndex = 23;
        public const int SentPositionIndex = 24;
        public const int UserStateIndex = 25;
        public const int ZusatzInformation1Index = 26;
        public const int ZusatzInformation2Index = 27;
        public const int ZusatzInformation3Index = 28;
        public const int ZusatzInformation4Index = 29;
        public const int ZusatzInformation5Index = 30;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstUebersetzung
    {
        public const string DBTableName = "u_vsa_Uebersetzung";
        public const string DBAliasName = "Uebersetzung";
    
        // Column names
        public const string Id = "Id";
        public const string IdCountryIsoCode = "IdCountryISOCode";
        public const string Text = "Text";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdIndex = 0;
        public const int IdCountryIsoCodeIndex = 1;
        public const int TextIndex = 2;
        public const int ZusatzInformation1Index = 3;
        public const int ZusatzInformation2Index = 4;
        public const int ZusatzInformation3Index = 5;
        public const int ZusatzInformation4Index = 6;
        public const int ZusatzInformation5Index = 7;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstTransferzaehler
    {
        public const string DBTableName = "u_vsa_Transferzaehler";
        public const string DBAliasName = "Transferzaehler";
    
        // Column names
        public const string BZStAccountId = "BZStAccountId";
        public const string Datum = "Datum";
        public const string Zaehler = "Zaehler";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int BZStAccountIdIndex = 0;
        public const int DatumIndex = 1;
        public const int ZaehlerIndex = 2;
        public const int ZusatzInformation1Index = 3;
        public const int ZusatzInformation2Index = 4;
        public const int ZusatzInformation3Index = 5;
        public const int ZusatzInformation4Index = 6;
        public const int ZusatzInformation5Index = 7;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstSupplier
    {
        public const string DBTableName = "u_vsa_Supplier";
        public const string DBAliasName = "Supplier";
    
        // Column names
        public const string NameFree = "NameFree";
        public const string VatIdentificationNumber = "VATIdentificationNumber";
        public const string IdSupplier = "IdSupplier";
        public const string CountryCode = "CountryCode";
        public const string Street = "Street";
        public const string BuildingIdentifier = "BuildingIdentifier";
        public const string PostCode = "PostCode";
        public const string City = "City";
        public const string IsFavorite = "IsFavorite";
        public const string IdMandant = "IdMandant";
        public const string IsActive = "IsActive";
        public const string ArchivConstraintGuId = "ArchivConstraintGuid";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int NameFreeIndex = 0;
        public const int VatIdentificationNumberIndex = 1;
        public const int IdSupplierIndex = 2;
        public const int CountryCodeIndex = 3;
        public const int StreetIndex = 4;
        public const int BuildingIdentifierIndex = 5;
        public const int PostCodeIndex = 6;
        public const int CityIndex = 7;
        public const int IsFavoriteIndex = 8;
        public const int IdMandantIndex = 9;
        public const int IsActiveIndex = 10;
        public const int ArchivConstraintGuIdIndex = 11;
        public const int ZusatzInformation2Index = 12;
        public const int ZusatzInformation3Index = 13;
        public const int ZusatzInformation4Index = 14;
        public const int ZusatzInformation5Index = 15;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstRepresentative
    {
        public const string DBTableName = "u_vsa_Representative";
        public const string DBAliasName = "Representative";
    
        // Column names
        public const string IdRepresentative = "IdRepresentative";
        public const string Firstname = "Firstname";
        public const string Lastname = "Lastname";
        public const string NameFree = "NameFree";
        public const string TelephoneNumber = "TelephoneNumber";
        public const string EmailAddress = "EmailAddress";
        public const string CountryCode = "CountryCode";
        public const string Street = "Street";
        public const string BuildingIdentifier = "BuildingIdentifier";
        public const string PostCode = "PostCode";
        public const string City = "City";
        public const string EUTraderIdType = "EUTraderIdType";
        public const string VatIdentificationNumber = "VATIdentificationNumber";
        public const string TaxReferenceNumber = "TaxReferenceNumber";
        public const string IdZertifikatBlob = "IdZertifikatBlob";
        public const string BZStNr = "BZStNr";
        public const string BZStAccountId = "BZStAccountId";
        public const string SddTimestamp = "SddTimestamp";
        public const string SddGuId = "SddGuid";
        public const string ValidierungErfolgreichMitVersion = "ValidierungErfolgreichMitVersion";
        public const string IsActive = "IsActive";
        public const string ArchivConstraintGuId = "ArchivConstraintGuid";
        public const string AnzahlVorhandenerArchivierungen = "AnzahlVorhandenerArchivierungen";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdRepresentativeIndex = 0;
        public const int FirstnameIndex = 1;
        public const int LastnameIndex = 2;
        public const int NameFreeIndex = 3;
        public const int TelephoneNumberIndex = 4;
        public const int EmailAddressIndex = 5;
        public const int CountryCodeIndex = 6;
        public const int StreetIndex = 7;
        public const int BuildingIdentifierIndex = 8;
        public const int PostCodeIndex = 9;
        public const int CityIndex = 10;
        public const int EUTraderIdTypeIndex = 11;
        public const int VatIdentificationNumberIndex = 12;
        public const int TaxReferenceNumberIndex = 13;
        public const int IdZertifikatBlobIndex = 14;
        public const int BZStNrIndex = 15;
        public const int BZStAccountIdIndex = 16;
        public const int SddTimestampIndex = 17;
        public const int SddGuIdIndex = 18;
        public const int ValidierungErfolgreichMitVersionIndex = 19;
        public const int IsActiveIndex = 20;
        public const int ArchivConstraintGuIdIndex = 21;
        public const int AnzahlVorhandenerArchivierungenIndex = 22;
        public const int ZusatzInformation3Index = 23;
        public const int ZusatzInformation4Index = 24;
        public const int ZusatzInformation5Index = 25;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstMandant
    {
        public const string DBTableName = "u_vsa_Mandant";
        public const string DBAliasName = "Mandant";
    
        // Column names
        public const string IdMandant = "IdMandant";
        public const string SddMandantGuId = "SddMandantGuid";
        public const string Veranlagungsjahr = "Veranlagungsjahr";
        public const string Beraternummer = "Beraternummer";
        public const string Mandantennummer = "Mandantennummer";
        public const string MandantZentral = "MandantZentral";
        public const string ArchivConstraintGuId = "ArchivConstraintGuid";
        public const string ArchivDatenbankRelativPfad = "ArchivDatenbankRelativPfad";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdMandantIndex = 0;
        public const int SddMandantGuIdIndex = 1;
        public const int VeranlagungsjahrIndex = 2;
        public const int BeraternummerIndex = 3;
        public const int MandantennummerIndex = 4;
        public const int MandantZentralIndex = 5;
        public const int ArchivConstraintGuIdIndex = 6;
        public const int ArchivDatenbankRelativPfadIndex = 7;
        public const int ZusatzInformation3Index = 8;
        public const int ZusatzInformation4Index = 9;
        public const int ZusatzInformation5Index = 10;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstLog
    {
        public const string DBTableName = "u_vsa_Log";
        public const string DBAliasName = "Log";
    
        // Column names
        public const string IdLog = "IdLog";
        public const string TransaktionNr = "TransaktionNr";
        public const string Timestamp = "Timestamp";
        public const string User = "User";
        public const string Workstation = "Workstation";
        public const string SddMandantGuId = "SddMandantGuid";
        public const string SddTimestamp = "SddTimestamp";
        public const string Ordnungsbegriff1 = "Ordnungsbegriff1";
        public const string Beschreibung = "Beschreibung";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdLogIndex = 0;
        public const int TransaktionNrIndex = 1;
        public const int TimestampIndex = 2;
        public const int UserIndex = 3;
        public const int WorkstationIndex = 4;
        public const int SddMandantGuIdIndex = 5;
        public const int SddTimestampIndex = 6;
        public const int Ordnungsbegriff1Index = 7;
        public const int BeschreibungIndex = 8;
        public const int ZusatzInformation1Index = 9;
        public const int ZusatzInformation2Index = 10;
        public const int ZusatzInformation3Index = 11;
        public const int ZusatzInformation4Index = 12;
        public const int ZusatzInformation5Index = 13;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstGoodsDescriptionCodes
    {
        public const string DBTableName = "u_vsa_GoodsDescriptionCodes";
        public const string DBAliasName = "GoodsDescriptionCodes";
    
        // Column names
        public const string Code = "Code";
        public const string Beschreibung = "Beschreibung";
        public const string HintText = "HintText";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int CodeIndex = 0;
        public const int BeschreibungIndex = 1;
        public const int HintTextIndex = 2;
        public const int ZusatzInformation1Index = 3;
        public const int ZusatzInformation2Index = 4;
        public const int ZusatzInformation3Index = 5;
        public const int ZusatzInformation4Index = 6;
        public const int ZusatzInformation5Index = 7;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstGoodsDescription
    {
        public const string DBTableName = "u_vsa_GoodsDescription";
        public const string DBAliasName = "GoodsDescription";
    
        // Column names
        public const string Language = "Language";
        public const string AdditionalText = "AdditionalText";
        public const string IdGoodsDescription = "IdGoodsDescription";
        public const string SortPosition = "SortPosition";
        public const string IdVVBeleg = "IdVVBeleg";
        public const string Code = "Code";
        public const string HintText = "HintText";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int LanguageIndex = 0;
        public const int AdditionalTextIndex = 1;
        public const int IdGoodsDescriptionIndex = 2;
        public const int SortPositionIndex = 3;
        public const int IdVVBelegIndex = 4;
        public const int CodeIndex = 5;
        public const int HintTextIndex = 6;
        public const int ZusatzInformation1Index = 7;
        public const int ZusatzInformation2Index = 8;
        public const int ZusatzInformation3Index = 9;
        public const int ZusatzInformation4Index = 10;
        public const int ZusatzInformation5Index = 11;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstFixedRepresentativeForMandant
    {
        public const string DBTableName = "u_vsa_FixedRepresentativeForMandant";
        public const string DBAliasName = "FixedRepresentativeForMandant";
    
        // Column names
        public const string IdFixedRepresentativeForMandant = "IdFixedRepresentativeForMandant";
        public const string IdMandant = "IdMandant";
        public const string IdRepresentative = "IdRepresentative";
    
        // Column indexes
        public const int IdFixedRepresentativeForMandantIndex = 0;
        public const int IdMandantIndex = 1;
        public const int IdRepresentativeIndex = 2;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstEinstellungenMandant
    {
        public const string DBTableName = "u_vsa_EinstellungenMandant";
        public const string DBAliasName = "EinstellungenMandant";
    
        // Column names
        public const string Art = "Art";
        public const string Wert = "Wert";
        public const string IdEinstellungenMandant = "IdEinstellungenMandant";
        public const string IdMandant = "IdMandant";
    
        // Column indexes
        public const int ArtIndex = 0;
        public const int WertIndex = 1;
        public const int IdEinstellungenMandantIndex = 2;
        public const int IdMandantIndex = 3;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstEinstellungenGlobal
    {
        public const string DBTableName = "u_vsa_EinstellungenGlobal";
        public const string DBAliasName = "EinstellungenGlobal";
    
        // Column names
        public const string IdEinstellungenGlobal = "IdEinstellungenGlobal";
        public const string Art = "Art";
        public const string Wert = "Wert";
    
        // Column indexes
        public const int IdEinstellungenGlobalIndex = 0;
        public const int ArtIndex = 1;
        public const int WertIndex = 2;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstDigitalerBelegBlob
    {
        public const string DBTableName = "u_vsa_DigitalerBelegBlob";
        public const string DBAliasName = "DigitalerBelegBlob";
    
        // Column names
        public const string IdDigitalerBelegBlob = "IdDigitalerBelegBlob";
        public const string FileBinary = "FileBinary";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int IdDigitalerBelegBlobIndex = 0;
        public const int FileBinaryIndex = 1;
        public const int ZusatzInformation1Index = 2;
        public const int ZusatzInformation2Index = 3;
        public const int ZusatzInformation3Index = 4;
        public const int ZusatzInformation4Index = 5;
        public const int ZusatzInformation5Index = 6;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstDigitalerBeleg
    {
        public const string DBTableName = "u_vsa_DigitalerBeleg";
        public const string DBAliasName = "DigitalerBeleg";
    
        // Column names
        public const string Quelle = "Quelle";
        public const string GroesseBlob = "GroesseBlob";
        public const string QuelleReferenzId = "QuelleReferenzId";
        public const string IdDigitalerBeleg = "IdDigitalerBeleg";
        public const string Dateityp = "Dateityp";
        public const string IdVVBeleg = "IdVVBeleg";
        public const string Dateiname = "Dateiname";
        public const string IdDigitalerBelegBlob = "IdDigitalerBelegBlob";
        public const string ZusatzInformation1 = "ZusatzInformation1";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int QuelleIndex = 0;
        public const int GroesseBlobIndex = 1;
        public const int QuelleReferenzIdIndex = 2;
        public const int IdDigitalerBelegIndex = 3;
        public const int DateitypIndex = 4;
        public const int IdVVBelegIndex = 5;
        public const int DateinameIndex = 6;
        public const int IdDigitalerBelegBlobIndex = 7;
        public const int ZusatzInformation1Index = 8;
        public const int ZusatzInformation2Index = 9;
        public const int ZusatzInformation3Index = 10;
        public const int ZusatzInformation4Index = 11;
        public const int ZusatzInformation5Index = 12;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA Cockpit", "2.2")]
    public sealed class DBConstDetailedBankAccount
    {
        public const string DBTableName = "u_vsa_DetailedBankAccount";
        public const string DBAliasName = "DetailedBankAccount";
    
        // Column names
        public const string OwnerType = "OwnerType";
        public const string Iban = "IBAN";
        public const string Bic = "BIC";
        public const string Currency = "Currency";
        public const string IdDetailedBankAccount = "IdDetailedBankAccount";
        public const string OwnerName = "OwnerName";
        public const string IsFavorite = "IsFavorite";
        public const string IdMandant = "IdMandant";
        public const string SddTimestamp = "SddTimestamp";
        public const string SddGuId = "SddGuid";
        public const string ValidierungErfolgreichMitVersion = "ValidierungErfolgreichMitVersion";
        public const string IsActive = "IsActive";
        public const string ArchivConstraintGuId = "ArchivConstraintGuid";
        public const string ZusatzInformation2 = "ZusatzInformation2";
        public const string ZusatzInformation3 = "ZusatzInformation3";
        public const string ZusatzInformation4 = "ZusatzInformation4";
        public const string ZusatzInformation5 = "ZusatzInformation5";
    
        // Column indexes
        public const int OwnerTypeIndex = 0;
        public const int IbanIndex = 1;
        public const int BicIndex = 2;
        public const int CurrencyIndex = 3;
        public const int IdDetailedBankAccountIndex = 4;
        public const int OwnerNameIndex = 5;
        public const int IsFavoriteIndex = 6;
        public const int IdMandantIndex = 7;
        public const int SddTimestampIndex = 8;
        public const int SddGuIdIndex = 9;
        public const int ValidierungErfolgreichMitVersionIndex = 10;
        public const int IsActiveIndex = 11;
        public const int ArchivConstraintGuIdIndex = 12;
        public const int ZusatzInformation2Index = 13;
        public const int ZusatzInformation3Index = 14;
        public const int ZusatzInformation4Index = 15;
        public const int ZusatzInformation5Index = 16;
    }
}
