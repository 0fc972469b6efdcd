-- VVpro database (main and archive): the 27 tables.
-- MariaDB translation of the SQL Server objects the data layer (Torderel.Ixrenex.VVpro.Data) names:
-- tables u_vsa_*, procedures p_p_u_vsa_* (SQL Server schema TORDEREL = the database here).
-- Load into the main database and into each archive database alike:
--   mysql DBNAME < 01_tables.sql; mysql DBNAME < 02_crud_procedures.sql; mysql DBNAME < 03_custom_procedures.sql

CREATE TABLE IF NOT EXISTS `u_vsa_AllgemeinBlob` (
  `IdAllgemeinBlob` INT NOT NULL AUTO_INCREMENT,
  `FileBinary` LONGBLOB NULL,
  `FileName` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdAllgemeinBlob`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Applicant` (
  `EUTraderIdType` TEXT NULL,
  `VATIdentificationNumber` TEXT NULL,
  `TaxReferenceNumber` TEXT NULL,
  `IdApplicant` INT NOT NULL AUTO_INCREMENT,
  `Firstname` TEXT NULL,
  `Lastname` TEXT NULL,
  `NameFree` TEXT NULL,
  `TelephoneNumber` TEXT NULL,
  `EmailAddress` TEXT NULL,
  `CountryCode` TEXT NULL,
  `Street` TEXT NULL,
  `BuildingIdentifier` TEXT NULL,
  `PostCode` TEXT NULL,
  `City` TEXT NULL,
  `DefaultBusinessDescriptionList` TEXT NULL,
  `IdMandant` INT NULL,
  `UseDefaultProRata` TINYINT(1) NULL,
  `DefaultProRataValue` DECIMAL(18,6) NULL,
  `SddTimestamp` DATETIME(3) NULL,
  `SddGuid` TEXT NULL,
  `ValidierungErfolgreichMitVersion` INT NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdApplicant`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_BZStRegistrierungsprozess` (
  `IdBZStRegistrierungsprozess` INT NOT NULL AUTO_INCREMENT,
  `ProzessSchrittKey` TEXT NULL,
  `ProzessSchrittStatus` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  `IdRepresentative` INT NULL,
  PRIMARY KEY (`IdBZStRegistrierungsprozess`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_BusinessDescription` (
  `NACECode` VARCHAR(100) NOT NULL,
  `Bezeichnung` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`NACECode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Country` (
  `Landeswaehrung` TEXT NULL,
  `Gueltig_ab` DATETIME(3) NOT NULL,
  `IdCountryISOCode` VARCHAR(100) NOT NULL,
  `CountryCodeForUstId` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`Gueltig_ab`, `IdCountryISOCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_DetailedBankAccount` (
  `OwnerType` TEXT NULL,
  `IBAN` TEXT NULL,
  `BIC` TEXT NULL,
  `Currency` TEXT NULL,
  `IdDetailedBankAccount` INT NOT NULL AUTO_INCREMENT,
  `OwnerName` TEXT NULL,
  `IsFavorite` TINYINT(1) NULL,
  `IdMandant` INT NULL,
  `SddTimestamp` DATETIME(3) NULL,
  `SddGuid` TEXT NULL,
  `ValidierungErfolgreichMitVersion` INT NULL,
  `IsActive` TINYINT(1) NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdDetailedBankAccount`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_DigitalerBeleg` (
  `Quelle` TEXT NULL,
  `GroesseBlob` INT NULL,
  `QuelleReferenzId` TEXT NULL,
  `IdDigitalerBeleg` INT NOT NULL AUTO_INCREMENT,
  `Dateityp` TEXT NULL,
  `IdVVBeleg` INT NULL,
  `Dateiname` TEXT NULL,
  `IdDigitalerBelegBlob` INT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdDigitalerBeleg`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_DigitalerBelegBlob` (
  `IdDigitalerBelegBlob` INT NOT NULL AUTO_INCREMENT,
  `FileBinary` LONGBLOB NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdDigitalerBelegBlob`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_EinstellungenGlobal` (
  `IdEinstellungenGlobal` INT NOT NULL AUTO_INCREMENT,
  `Art` TEXT NULL,
  `Wert` TEXT NULL,
  PRIMARY KEY (`IdEinstellungenGlobal`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_EinstellungenMandant` (
  `Art` TEXT NULL,
  `Wert` TEXT NULL,
  `IdEinstellungenMandant` INT NOT NULL AUTO_INCREMENT,
  `IdMandant` INT NULL,
  PRIMARY KEY (`IdEinstellungenMandant`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_FixedRepresentativeForMandant` (
  `IdFixedRepresentativeForMandant` INT NOT NULL AUTO_INCREMENT,
  `IdMandant` INT NULL,
  `IdRepresentative` INT NULL,
  PRIMARY KEY (`IdFixedRepresentativeForMandant`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_GoodsDescription` (
  `Language` TEXT NULL,
  `AdditionalText` TEXT NULL,
  `IdGoodsDescription` INT NOT NULL AUTO_INCREMENT,
  `SortPosition` SMALLINT NULL,
  `IdVVBeleg` INT NULL,
  `Code` TEXT NULL,
  `HintText` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdGoodsDescription`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_GoodsDescriptionCodes` (
  `Code` VARCHAR(100) NOT NULL,
  `Beschreibung` TEXT NULL,
  `HintText` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Log` (
  `IdLog` INT NOT NULL AUTO_INCREMENT,
  `TransaktionNr` INT NULL,
  `Timestamp` DATETIME(3) NULL,
  `User` TEXT NULL,
  `Workstation` TEXT NULL,
  `SddMandantGuid` TEXT NULL,
  `SddTimestamp` DATETIME(3) NULL,
  `Ordnungsbegriff1` TEXT NULL,
  `Beschreibung` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdLog`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Mandant` (
  `IdMandant` INT NOT NULL AUTO_INCREMENT,
  `SddMandantGuid` TEXT NULL,
  `Veranlagungsjahr` TEXT NULL,
  `Beraternummer` INT NULL,
  `Mandantennummer` INT NULL,
  `MandantZentral` BIGINT NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `ArchivDatenbankRelativPfad` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdMandant`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Representative` (
  `IdRepresentative` INT NOT NULL AUTO_INCREMENT,
  `Firstname` TEXT NULL,
  `Lastname` TEXT NULL,
  `NameFree` TEXT NULL,
  `TelephoneNumber` TEXT NULL,
  `EmailAddress` TEXT NULL,
  `CountryCode` TEXT NULL,
  `Street` TEXT NULL,
  `BuildingIdentifier` TEXT NULL,
  `PostCode` TEXT NULL,
  `City` TEXT NULL,
  `EUTraderIdType` TEXT NULL,
  `VATIdentificationNumber` TEXT NULL,
  `TaxReferenceNumber` TEXT NULL,
  `IdZertifikatBlob` INT NULL,
  `BZStNr` TEXT NULL,
  `BZStAccountId` TEXT NULL,
  `SddTimestamp` DATETIME(3) NULL,
  `SddGuid` TEXT NULL,
  `ValidierungErfolgreichMitVersion` INT NULL,
  `IsActive` TINYINT(1) NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `AnzahlVorhandenerArchivierungen` INT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdRepresentative`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Sperren` (
  `SddMandantId` VARCHAR(100) NOT NULL,
  `User` TEXT NULL,
  `Workstation` TEXT NULL,
  `ConnectionID` TEXT NULL,
  `Ordnungsbegriff1` TEXT NULL,
  PRIMARY KEY (`SddMandantId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Supplier` (
  `NameFree` TEXT NULL,
  `VATIdentificationNumber` TEXT NULL,
  `IdSupplier` INT NOT NULL AUTO_INCREMENT,
  `CountryCode` TEXT NULL,
  `Street` TEXT NULL,
  `BuildingIdentifier` TEXT NULL,
  `PostCode` TEXT NULL,
  `City` TEXT NULL,
  `IsFavorite` TINYINT(1) NULL,
  `IdMandant` INT NULL,
  `IsActive` TINYINT(1) NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdSupplier`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Transferzaehler` (
  `BZStAccountId` VARCHAR(100) NOT NULL,
  `Datum` DATETIME(3) NULL,
  `Zaehler` INT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`BZStAccountId`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_Uebersetzung` (
  `Id` INT NOT NULL,
  `IdCountryISOCode` VARCHAR(100) NOT NULL,
  `Text` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`Id`, `IdCountryISOCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_VATRefundApplication` (
  `ReferenceNumber` TEXT NULL,
  `Eingangsdatum` DATETIME(3) NULL,
  `RefundPeriod_Start` DATETIME(3) NULL,
  `RefundPeriod_End` DATETIME(3) NULL,
  `IdVATRefundApplication` INT NOT NULL AUTO_INCREMENT,
  `TaxReferenceNumber` TEXT NULL,
  `Erklaerung_KeineLeistungen` TINYINT(1) NULL,
  `Erklaerung_BestLeistungen1` TINYINT(1) NULL,
  `Erklaerung_BestLeistungen2` TINYINT(1) NULL,
  `BusinessDescriptionList` TEXT NULL,
  `Erklaerung_NurUmsaetze` TINYINT(1) NULL,
  `IdVATRefundApplicationParent` INT NULL,
  `IdDetailedBankAccount` INT NULL,
  `IdRepresentative` INT NULL,
  `IdCountryISOCode` TEXT NULL,
  `Gueltig_ab` DATETIME(3) NULL,
  `IdApplicant` INT NULL,
  `Notiz` TEXT NULL,
  `IdVATRefundApplicationPackage` INT NULL,
  `AntragValidierungErfolgreichMitVersion` INT NULL,
  `BelegeValidierungErfolgreichMitVersion` INT NULL,
  `SentDateTime` DATETIME(3) NULL,
  `IdMandant` INT NULL,
  `Typ` TEXT NULL,
  `SentPosition` INT NULL,
  `UserState` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdVATRefundApplication`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_VATRefundApplicationPackage` (
  `SentDateTime` DATETIME(3) NULL,
  `ELMA5Version` INT NULL,
  `IdVATRefundApplicationPackage` INT NOT NULL AUTO_INCREMENT,
  `PaketName` TEXT NULL,
  `BelegeValidierungErfolgreichMitVersion` INT NULL,
  `AntraegeValidierungErfolgreichMitVersion` INT NULL,
  `PaketValidierungErfolgreichMitVersion` INT NULL,
  `IdMandant` INT NULL,
  `Notiz` TEXT NULL,
  `IdRepresentative` INT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdVATRefundApplicationPackage`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_VATRefundApplicationPackageBlob` (
  `IdVATRefundApplicationPackageBlob` INT NOT NULL AUTO_INCREMENT,
  `FileBinary` LONGBLOB NULL,
  `IdVATRefundApplicationPackage` INT NULL,
  `FileName` TEXT NULL,
  `FileTyp` TEXT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdVATRefundApplicationPackageBlob`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_VVBeleg` (
  `CurrencyDocument` TEXT NULL,
  `CurrencyRefundCountry` TEXT NULL,
  `ExchangeRate_Document_to_RefundCountry` DECIMAL(18,6) NULL,
  `ReferenceNumber` TEXT NULL,
  `IssuingDate` DATETIME(3) NULL,
  `TaxableAmount` DECIMAL(18,6) NULL,
  `VATAmount` DECIMAL(18,6) NULL,
  `ProRataRate` DECIMAL(18,6) NULL,
  `DeductibleVATAmount` DECIMAL(18,6) NULL,
  `IRWBruttobetrag` DECIMAL(18,6) NULL,
  `Herkunft` TEXT NULL,
  `BelegArt` TEXT NULL,
  `IdVVBeleg` INT NOT NULL AUTO_INCREMENT,
  `ReferenzIdIRWBuchung` CHAR(36) NULL,
  `DigitalenBelegMitsenden` TINYINT(1) NULL,
  `SequenceNumber` INT NULL,
  `IdVATRefundApplication` INT NULL,
  `IdSupplier` INT NULL,
  `IdCountryISOCode` TEXT NULL,
  `Gueltig_ab` DATETIME(3) NULL,
  `BelegValidierungErfolgreichMitVersion` INT NULL,
  `SentDateTime` DATETIME(3) NULL,
  `IdMandant` INT NULL,
  `SentPosition` INT NULL,
  `ReferenzIdIRWBuchungGeneralumkehr` CHAR(36) NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdVVBeleg`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_VonIRWReferenzierteArchivierteBelege` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `ReferenzIdIRWBuchung` CHAR(36) NULL,
  PRIMARY KEY (`Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_ZertifikatBlob` (
  `IdZertifikatBlob` INT NOT NULL AUTO_INCREMENT,
  `PPKZertifikatName` TEXT NULL,
  `PPKFileBinary` LONGBLOB NULL,
  `PEMZertifikatName` TEXT NULL,
  `PEMFileBinary` LONGBLOB NULL,
  `ZertifikatNameFree` TEXT NULL,
  `PPKZertifikatPasswort` TEXT NULL,
  `PEMZertifikatPasswort` TEXT NULL,
  `ArchivConstraintGuid` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`IdZertifikatBlob`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS `u_vsa_ZulaessigeSprachen` (
  `Sprache` VARCHAR(100) NOT NULL,
  `IdCountryISOCode` VARCHAR(100) NOT NULL,
  `Gueltig_ab` DATETIME(3) NOT NULL,
  `ZusatzInformation1` TEXT NULL,
  `ZusatzInformation2` TEXT NULL,
  `ZusatzInformation3` TEXT NULL,
  `ZusatzInformation4` TEXT NULL,
  `ZusatzInformation5` TEXT NULL,
  PRIMARY KEY (`Sprache`, `IdCountryISOCode`, `Gueltig_ab`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
