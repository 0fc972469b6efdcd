-- VVpro database (main and archive): the select/insert/update/delete procedures per table.
-- MariaDB translation of the SQL Server objects the data layer (Torderel.Ixrenex.VVpro.Data) names:
-- tables u_vsa_*, procedures p_p_u_vsa_* (SQL Server schema TORDEREL = the database here).
-- Load into the main database and into each archive database alike:
--   mysql DBNAME < 01_tables.sql; mysql DBNAME < 02_crud_procedures.sql; mysql DBNAME < 03_custom_procedures.sql
-- Select: each key parameter left NULL matches every row, so Select with no values reads the table.
-- Insert: an INOUT id parameter receives the AUTO_INCREMENT id.
-- Parameters and columns share names; columns are always written qualified (t.col) so that an
-- unqualified name is the parameter.

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_AllgemeinBlob_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_AllgemeinBlob_Insert`(INOUT `IdAllgemeinBlob` INT, IN `FileBinary` LONGBLOB, IN `FileName` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_AllgemeinBlob` (`FileBinary`, `FileName`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`FileBinary`, `FileName`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdAllgemeinBlob` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_AllgemeinBlob_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_AllgemeinBlob_Update`(IN `IdAllgemeinBlob` INT, IN `FileBinary` LONGBLOB, IN `FileName` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_AllgemeinBlob` t SET t.`FileBinary` = `FileBinary`, t.`FileName` = `FileName`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdAllgemeinBlob` = `IdAllgemeinBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_AllgemeinBlob_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_AllgemeinBlob_Delete`(IN `IdAllgemeinBlob` INT)
BEGIN
  DELETE t FROM `u_vsa_AllgemeinBlob` t
  WHERE t.`IdAllgemeinBlob` = `IdAllgemeinBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_AllgemeinBlob_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_AllgemeinBlob_Select`(IN `IdAllgemeinBlob` INT)
BEGIN
  SELECT t.* FROM `u_vsa_AllgemeinBlob` t
  WHERE (`IdAllgemeinBlob` IS NULL OR t.`IdAllgemeinBlob` = `IdAllgemeinBlob`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Applicant_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Applicant_Insert`(IN `EUTraderIdType` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, IN `TaxReferenceNumber` LONGTEXT, INOUT `IdApplicant` INT, IN `Firstname` LONGTEXT, IN `Lastname` LONGTEXT, IN `NameFree` LONGTEXT, IN `TelephoneNumber` LONGTEXT, IN `EmailAddress` LONGTEXT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `DefaultBusinessDescriptionList` LONGTEXT, IN `IdMandant` INT, IN `UseDefaultProRata` TINYINT(1), IN `DefaultProRataValue` DECIMAL(18,6), IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Applicant` (`EUTraderIdType`, `VATIdentificationNumber`, `TaxReferenceNumber`, `Firstname`, `Lastname`, `NameFree`, `TelephoneNumber`, `EmailAddress`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `DefaultBusinessDescriptionList`, `IdMandant`, `UseDefaultProRata`, `DefaultProRataValue`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`EUTraderIdType`, `VATIdentificationNumber`, `TaxReferenceNumber`, `Firstname`, `Lastname`, `NameFree`, `TelephoneNumber`, `EmailAddress`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `DefaultBusinessDescriptionList`, `IdMandant`, `UseDefaultProRata`, `DefaultProRataValue`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdApplicant` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Applicant_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Applicant_Update`(IN `EUTraderIdType` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, IN `TaxReferenceNumber` LONGTEXT, IN `IdApplicant` INT, IN `Firstname` LONGTEXT, IN `Lastname` LONGTEXT, IN `NameFree` LONGTEXT, IN `TelephoneNumber` LONGTEXT, IN `EmailAddress` LONGTEXT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `DefaultBusinessDescriptionList` LONGTEXT, IN `IdMandant` INT, IN `UseDefaultProRata` TINYINT(1), IN `DefaultProRataValue` DECIMAL(18,6), IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Applicant` t SET t.`EUTraderIdType` = `EUTraderIdType`, t.`VATIdentificationNumber` = `VATIdentificationNumber`, t.`TaxReferenceNumber` = `TaxReferenceNumber`, t.`Firstname` = `Firstname`, t.`Lastname` = `Lastname`, t.`NameFree` = `NameFree`, t.`TelephoneNumber` = `TelephoneNumber`, t.`EmailAddress` = `EmailAddress`, t.`CountryCode` = `CountryCode`, t.`Street` = `Street`, t.`BuildingIdentifier` = `BuildingIdentifier`, t.`PostCode` = `PostCode`, t.`City` = `City`, t.`DefaultBusinessDescriptionList` = `DefaultBusinessDescriptionList`, t.`IdMandant` = `IdMandant`, t.`UseDefaultProRata` = `UseDefaultProRata`, t.`DefaultProRataValue` = `DefaultProRataValue`, t.`SddTimestamp` = `SddTimestamp`, t.`SddGuid` = `SddGuid`, t.`ValidierungErfolgreichMitVersion` = `ValidierungErfolgreichMitVersion`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdApplicant` = `IdApplicant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Applicant_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Applicant_Delete`(IN `IdApplicant` INT)
BEGIN
  DELETE t FROM `u_vsa_Applicant` t
  WHERE t.`IdApplicant` = `IdApplicant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Applicant_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Applicant_Select`(IN `IdApplicant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Applicant` t
  WHERE (`IdApplicant` IS NULL OR t.`IdApplicant` = `IdApplicant`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BZStRegistrierungsprozess_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BZStRegistrierungsprozess_Insert`(INOUT `IdBZStRegistrierungsprozess` INT, IN `ProzessSchrittKey` LONGTEXT, IN `ProzessSchrittStatus` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT, IN `IdRepresentative` INT)
BEGIN
  INSERT INTO `u_vsa_BZStRegistrierungsprozess` (`ProzessSchrittKey`, `ProzessSchrittStatus`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`, `IdRepresentative`)
  VALUES (`ProzessSchrittKey`, `ProzessSchrittStatus`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`, `IdRepresentative`);
  SET `IdBZStRegistrierungsprozess` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BZStRegistrierungsprozess_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BZStRegistrierungsprozess_Update`(IN `IdBZStRegistrierungsprozess` INT, IN `ProzessSchrittKey` LONGTEXT, IN `ProzessSchrittStatus` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT, IN `IdRepresentative` INT)
BEGIN
  UPDATE `u_vsa_BZStRegistrierungsprozess` t SET t.`ProzessSchrittKey` = `ProzessSchrittKey`, t.`ProzessSchrittStatus` = `ProzessSchrittStatus`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`, t.`IdRepresentative` = `IdRepresentative`
  WHERE t.`IdBZStRegistrierungsprozess` = `IdBZStRegistrierungsprozess`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BZStRegistrierungsprozess_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BZStRegistrierungsprozess_Delete`(IN `IdBZStRegistrierungsprozess` INT)
BEGIN
  DELETE t FROM `u_vsa_BZStRegistrierungsprozess` t
  WHERE t.`IdBZStRegistrierungsprozess` = `IdBZStRegistrierungsprozess`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BZStRegistrierungsprozess_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BZStRegistrierungsprozess_Select`(IN `IdBZStRegistrierungsprozess` INT)
BEGIN
  SELECT t.* FROM `u_vsa_BZStRegistrierungsprozess` t
  WHERE (`IdBZStRegistrierungsprozess` IS NULL OR t.`IdBZStRegistrierungsprozess` = `IdBZStRegistrierungsprozess`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BusinessDescription_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BusinessDescription_Insert`(IN `NACECode` VARCHAR(100), IN `Bezeichnung` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_BusinessDescription` (`NACECode`, `Bezeichnung`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`NACECode`, `Bezeichnung`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BusinessDescription_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BusinessDescription_Update`(IN `NACECode` VARCHAR(100), IN `Bezeichnung` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_BusinessDescription` t SET t.`Bezeichnung` = `Bezeichnung`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`NACECode` = `NACECode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BusinessDescription_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BusinessDescription_Delete`(IN `NACECode` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_BusinessDescription` t
  WHERE t.`NACECode` = `NACECode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_BusinessDescription_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_BusinessDescription_Select`(IN `NACECode` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_BusinessDescription` t
  WHERE (`NACECode` IS NULL OR t.`NACECode` = `NACECode`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Country_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Country_Insert`(IN `Landeswaehrung` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `IdCountryISOCode` VARCHAR(100), IN `CountryCodeForUstId` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Country` (`Landeswaehrung`, `Gueltig_ab`, `IdCountryISOCode`, `CountryCodeForUstId`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Landeswaehrung`, `Gueltig_ab`, `IdCountryISOCode`, `CountryCodeForUstId`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Country_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Country_Update`(IN `Landeswaehrung` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `IdCountryISOCode` VARCHAR(100), IN `CountryCodeForUstId` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Country` t SET t.`Landeswaehrung` = `Landeswaehrung`, t.`CountryCodeForUstId` = `CountryCodeForUstId`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`Gueltig_ab` = `Gueltig_ab` AND t.`IdCountryISOCode` = `IdCountryISOCode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Country_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Country_Delete`(IN `Gueltig_ab` DATETIME(3), IN `IdCountryISOCode` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_Country` t
  WHERE t.`Gueltig_ab` = `Gueltig_ab` AND t.`IdCountryISOCode` = `IdCountryISOCode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Country_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Country_Select`(IN `Gueltig_ab` DATETIME(3), IN `IdCountryISOCode` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_Country` t
  WHERE (`Gueltig_ab` IS NULL OR t.`Gueltig_ab` = `Gueltig_ab`) AND (`IdCountryISOCode` IS NULL OR t.`IdCountryISOCode` = `IdCountryISOCode`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DetailedBankAccount_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DetailedBankAccount_Insert`(IN `OwnerType` LONGTEXT, IN `IBAN` LONGTEXT, IN `BIC` LONGTEXT, IN `Currency` LONGTEXT, INOUT `IdDetailedBankAccount` INT, IN `OwnerName` LONGTEXT, IN `IsFavorite` TINYINT(1), IN `IdMandant` INT, IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_DetailedBankAccount` (`OwnerType`, `IBAN`, `BIC`, `Currency`, `OwnerName`, `IsFavorite`, `IdMandant`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `IsActive`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`OwnerType`, `IBAN`, `BIC`, `Currency`, `OwnerName`, `IsFavorite`, `IdMandant`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `IsActive`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdDetailedBankAccount` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DetailedBankAccount_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DetailedBankAccount_Update`(IN `OwnerType` LONGTEXT, IN `IBAN` LONGTEXT, IN `BIC` LONGTEXT, IN `Currency` LONGTEXT, IN `IdDetailedBankAccount` INT, IN `OwnerName` LONGTEXT, IN `IsFavorite` TINYINT(1), IN `IdMandant` INT, IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_DetailedBankAccount` t SET t.`OwnerType` = `OwnerType`, t.`IBAN` = `IBAN`, t.`BIC` = `BIC`, t.`Currency` = `Currency`, t.`OwnerName` = `OwnerName`, t.`IsFavorite` = `IsFavorite`, t.`IdMandant` = `IdMandant`, t.`SddTimestamp` = `SddTimestamp`, t.`SddGuid` = `SddGuid`, t.`ValidierungErfolgreichMitVersion` = `ValidierungErfolgreichMitVersion`, t.`IsActive` = `IsActive`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdDetailedBankAccount` = `IdDetailedBankAccount`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DetailedBankAccount_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DetailedBankAccount_Delete`(IN `IdDetailedBankAccount` INT)
BEGIN
  DELETE t FROM `u_vsa_DetailedBankAccount` t
  WHERE t.`IdDetailedBankAccount` = `IdDetailedBankAccount`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DetailedBankAccount_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DetailedBankAccount_Select`(IN `IdDetailedBankAccount` INT)
BEGIN
  SELECT t.* FROM `u_vsa_DetailedBankAccount` t
  WHERE (`IdDetailedBankAccount` IS NULL OR t.`IdDetailedBankAccount` = `IdDetailedBankAccount`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBeleg_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBeleg_Insert`(IN `Quelle` LONGTEXT, IN `GroesseBlob` INT, IN `QuelleReferenzId` LONGTEXT, INOUT `IdDigitalerBeleg` INT, IN `Dateityp` LONGTEXT, IN `IdVVBeleg` INT, IN `Dateiname` LONGTEXT, IN `IdDigitalerBelegBlob` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_DigitalerBeleg` (`Quelle`, `GroesseBlob`, `QuelleReferenzId`, `Dateityp`, `IdVVBeleg`, `Dateiname`, `IdDigitalerBelegBlob`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Quelle`, `GroesseBlob`, `QuelleReferenzId`, `Dateityp`, `IdVVBeleg`, `Dateiname`, `IdDigitalerBelegBlob`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdDigitalerBeleg` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBeleg_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBeleg_Update`(IN `Quelle` LONGTEXT, IN `GroesseBlob` INT, IN `QuelleReferenzId` LONGTEXT, IN `IdDigitalerBeleg` INT, IN `Dateityp` LONGTEXT, IN `IdVVBeleg` INT, IN `Dateiname` LONGTEXT, IN `IdDigitalerBelegBlob` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_DigitalerBeleg` t SET t.`Quelle` = `Quelle`, t.`GroesseBlob` = `GroesseBlob`, t.`QuelleReferenzId` = `QuelleReferenzId`, t.`Dateityp` = `Dateityp`, t.`IdVVBeleg` = `IdVVBeleg`, t.`Dateiname` = `Dateiname`, t.`IdDigitalerBelegBlob` = `IdDigitalerBelegBlob`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdDigitalerBeleg` = `IdDigitalerBeleg`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBeleg_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBeleg_Delete`(IN `IdDigitalerBeleg` INT)
BEGIN
  DELETE t FROM `u_vsa_DigitalerBeleg` t
  WHERE t.`IdDigitalerBeleg` = `IdDigitalerBeleg`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBeleg_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBeleg_Select`(IN `IdDigitalerBeleg` INT)
BEGIN
  SELECT t.* FROM `u_vsa_DigitalerBeleg` t
  WHERE (`IdDigitalerBeleg` IS NULL OR t.`IdDigitalerBeleg` = `IdDigitalerBeleg`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBelegBlob_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBelegBlob_Insert`(INOUT `IdDigitalerBelegBlob` INT, IN `FileBinary` LONGBLOB, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_DigitalerBelegBlob` (`FileBinary`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`FileBinary`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdDigitalerBelegBlob` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBelegBlob_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBelegBlob_Update`(IN `IdDigitalerBelegBlob` INT, IN `FileBinary` LONGBLOB, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_DigitalerBelegBlob` t SET t.`FileBinary` = `FileBinary`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdDigitalerBelegBlob` = `IdDigitalerBelegBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBelegBlob_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBelegBlob_Delete`(IN `IdDigitalerBelegBlob` INT)
BEGIN
  DELETE t FROM `u_vsa_DigitalerBelegBlob` t
  WHERE t.`IdDigitalerBelegBlob` = `IdDigitalerBelegBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_DigitalerBelegBlob_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_DigitalerBelegBlob_Select`(IN `IdDigitalerBelegBlob` INT)
BEGIN
  SELECT t.* FROM `u_vsa_DigitalerBelegBlob` t
  WHERE (`IdDigitalerBelegBlob` IS NULL OR t.`IdDigitalerBelegBlob` = `IdDigitalerBelegBlob`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenGlobal_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenGlobal_Insert`(INOUT `IdEinstellungenGlobal` INT, IN `Art` LONGTEXT, IN `Wert` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_EinstellungenGlobal` (`Art`, `Wert`)
  VALUES (`Art`, `Wert`);
  SET `IdEinstellungenGlobal` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenGlobal_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenGlobal_Update`(IN `IdEinstellungenGlobal` INT, IN `Art` LONGTEXT, IN `Wert` LONGTEXT)
BEGIN
  UPDATE `u_vsa_EinstellungenGlobal` t SET t.`Art` = `Art`, t.`Wert` = `Wert`
  WHERE t.`IdEinstellungenGlobal` = `IdEinstellungenGlobal`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenGlobal_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenGlobal_Delete`(IN `IdEinstellungenGlobal` INT)
BEGIN
  DELETE t FROM `u_vsa_EinstellungenGlobal` t
  WHERE t.`IdEinstellungenGlobal` = `IdEinstellungenGlobal`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenGlobal_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenGlobal_Select`(IN `IdEinstellungenGlobal` INT)
BEGIN
  SELECT t.* FROM `u_vsa_EinstellungenGlobal` t
  WHERE (`IdEinstellungenGlobal` IS NULL OR t.`IdEinstellungenGlobal` = `IdEinstellungenGlobal`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenMandant_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenMandant_Insert`(IN `Art` LONGTEXT, IN `Wert` LONGTEXT, INOUT `IdEinstellungenMandant` INT, IN `IdMandant` INT)
BEGIN
  INSERT INTO `u_vsa_EinstellungenMandant` (`Art`, `Wert`, `IdMandant`)
  VALUES (`Art`, `Wert`, `IdMandant`);
  SET `IdEinstellungenMandant` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenMandant_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenMandant_Update`(IN `Art` LONGTEXT, IN `Wert` LONGTEXT, IN `IdEinstellungenMandant` INT, IN `IdMandant` INT)
BEGIN
  UPDATE `u_vsa_EinstellungenMandant` t SET t.`Art` = `Art`, t.`Wert` = `Wert`, t.`IdMandant` = `IdMandant`
  WHERE t.`IdEinstellungenMandant` = `IdEinstellungenMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenMandant_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenMandant_Delete`(IN `IdEinstellungenMandant` INT)
BEGIN
  DELETE t FROM `u_vsa_EinstellungenMandant` t
  WHERE t.`IdEinstellungenMandant` = `IdEinstellungenMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_EinstellungenMandant_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_EinstellungenMandant_Select`(IN `IdEinstellungenMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_EinstellungenMandant` t
  WHERE (`IdEinstellungenMandant` IS NULL OR t.`IdEinstellungenMandant` = `IdEinstellungenMandant`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_FixedRepresentativeForMandant_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_FixedRepresentativeForMandant_Insert`(INOUT `IdFixedRepresentativeForMandant` INT, IN `IdMandant` INT, IN `IdRepresentative` INT)
BEGIN
  INSERT INTO `u_vsa_FixedRepresentativeForMandant` (`IdMandant`, `IdRepresentative`)
  VALUES (`IdMandant`, `IdRepresentative`);
  SET `IdFixedRepresentativeForMandant` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_FixedRepresentativeForMandant_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_FixedRepresentativeForMandant_Update`(IN `IdFixedRepresentativeForMandant` INT, IN `IdMandant` INT, IN `IdRepresentative` INT)
BEGIN
  UPDATE `u_vsa_FixedRepresentativeForMandant` t SET t.`IdMandant` = `IdMandant`, t.`IdRepresentative` = `IdRepresentative`
  WHERE t.`IdFixedRepresentativeForMandant` = `IdFixedRepresentativeForMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_FixedRepresentativeForMandant_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_FixedRepresentativeForMandant_Delete`(IN `IdFixedRepresentativeForMandant` INT)
BEGIN
  DELETE t FROM `u_vsa_FixedRepresentativeForMandant` t
  WHERE t.`IdFixedRepresentativeForMandant` = `IdFixedRepresentativeForMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_FixedRepresentativeForMandant_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_FixedRepresentativeForMandant_Select`(IN `IdFixedRepresentativeForMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_FixedRepresentativeForMandant` t
  WHERE (`IdFixedRepresentativeForMandant` IS NULL OR t.`IdFixedRepresentativeForMandant` = `IdFixedRepresentativeForMandant`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescription_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescription_Insert`(IN `Language` LONGTEXT, IN `AdditionalText` LONGTEXT, INOUT `IdGoodsDescription` INT, IN `SortPosition` SMALLINT, IN `IdVVBeleg` INT, IN `Code` LONGTEXT, IN `HintText` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_GoodsDescription` (`Language`, `AdditionalText`, `SortPosition`, `IdVVBeleg`, `Code`, `HintText`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Language`, `AdditionalText`, `SortPosition`, `IdVVBeleg`, `Code`, `HintText`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdGoodsDescription` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescription_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescription_Update`(IN `Language` LONGTEXT, IN `AdditionalText` LONGTEXT, IN `IdGoodsDescription` INT, IN `SortPosition` SMALLINT, IN `IdVVBeleg` INT, IN `Code` LONGTEXT, IN `HintText` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_GoodsDescription` t SET t.`Language` = `Language`, t.`AdditionalText` = `AdditionalText`, t.`SortPosition` = `SortPosition`, t.`IdVVBeleg` = `IdVVBeleg`, t.`Code` = `Code`, t.`HintText` = `HintText`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdGoodsDescription` = `IdGoodsDescription`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescription_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescription_Delete`(IN `IdGoodsDescription` INT)
BEGIN
  DELETE t FROM `u_vsa_GoodsDescription` t
  WHERE t.`IdGoodsDescription` = `IdGoodsDescription`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescription_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescription_Select`(IN `IdGoodsDescription` INT)
BEGIN
  SELECT t.* FROM `u_vsa_GoodsDescription` t
  WHERE (`IdGoodsDescription` IS NULL OR t.`IdGoodsDescription` = `IdGoodsDescription`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescriptionCodes_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescriptionCodes_Insert`(IN `Code` VARCHAR(100), IN `Beschreibung` LONGTEXT, IN `HintText` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_GoodsDescriptionCodes` (`Code`, `Beschreibung`, `HintText`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Code`, `Beschreibung`, `HintText`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescriptionCodes_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescriptionCodes_Update`(IN `Code` VARCHAR(100), IN `Beschreibung` LONGTEXT, IN `HintText` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_GoodsDescriptionCodes` t SET t.`Beschreibung` = `Beschreibung`, t.`HintText` = `HintText`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`Code` = `Code`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescriptionCodes_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescriptionCodes_Delete`(IN `Code` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_GoodsDescriptionCodes` t
  WHERE t.`Code` = `Code`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_GoodsDescriptionCodes_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_GoodsDescriptionCodes_Select`(IN `Code` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_GoodsDescriptionCodes` t
  WHERE (`Code` IS NULL OR t.`Code` = `Code`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Log_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Log_Insert`(INOUT `IdLog` INT, IN `TransaktionNr` INT, IN `Timestamp` DATETIME(3), IN `User` LONGTEXT, IN `Workstation` LONGTEXT, IN `SddMandantGuid` LONGTEXT, IN `SddTimestamp` DATETIME(3), IN `Ordnungsbegriff1` LONGTEXT, IN `Beschreibung` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Log` (`TransaktionNr`, `Timestamp`, `User`, `Workstation`, `SddMandantGuid`, `SddTimestamp`, `Ordnungsbegriff1`, `Beschreibung`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`TransaktionNr`, `Timestamp`, `User`, `Workstation`, `SddMandantGuid`, `SddTimestamp`, `Ordnungsbegriff1`, `Beschreibung`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdLog` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Log_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Log_Update`(IN `IdLog` INT, IN `TransaktionNr` INT, IN `Timestamp` DATETIME(3), IN `User` LONGTEXT, IN `Workstation` LONGTEXT, IN `SddMandantGuid` LONGTEXT, IN `SddTimestamp` DATETIME(3), IN `Ordnungsbegriff1` LONGTEXT, IN `Beschreibung` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Log` t SET t.`TransaktionNr` = `TransaktionNr`, t.`Timestamp` = `Timestamp`, t.`User` = `User`, t.`Workstation` = `Workstation`, t.`SddMandantGuid` = `SddMandantGuid`, t.`SddTimestamp` = `SddTimestamp`, t.`Ordnungsbegriff1` = `Ordnungsbegriff1`, t.`Beschreibung` = `Beschreibung`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdLog` = `IdLog`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Log_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Log_Delete`(IN `IdLog` INT)
BEGIN
  DELETE t FROM `u_vsa_Log` t
  WHERE t.`IdLog` = `IdLog`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Log_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Log_Select`(IN `IdLog` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Log` t
  WHERE (`IdLog` IS NULL OR t.`IdLog` = `IdLog`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Mandant_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Mandant_Insert`(INOUT `IdMandant` INT, IN `SddMandantGuid` LONGTEXT, IN `Veranlagungsjahr` LONGTEXT, IN `Beraternummer` INT, IN `Mandantennummer` INT, IN `MandantZentral` BIGINT, IN `ArchivConstraintGuid` LONGTEXT, IN `ArchivDatenbankRelativPfad` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Mandant` (`SddMandantGuid`, `Veranlagungsjahr`, `Beraternummer`, `Mandantennummer`, `MandantZentral`, `ArchivConstraintGuid`, `ArchivDatenbankRelativPfad`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`SddMandantGuid`, `Veranlagungsjahr`, `Beraternummer`, `Mandantennummer`, `MandantZentral`, `ArchivConstraintGuid`, `ArchivDatenbankRelativPfad`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdMandant` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Mandant_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Mandant_Update`(IN `IdMandant` INT, IN `SddMandantGuid` LONGTEXT, IN `Veranlagungsjahr` LONGTEXT, IN `Beraternummer` INT, IN `Mandantennummer` INT, IN `MandantZentral` BIGINT, IN `ArchivConstraintGuid` LONGTEXT, IN `ArchivDatenbankRelativPfad` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Mandant` t SET t.`SddMandantGuid` = `SddMandantGuid`, t.`Veranlagungsjahr` = `Veranlagungsjahr`, t.`Beraternummer` = `Beraternummer`, t.`Mandantennummer` = `Mandantennummer`, t.`MandantZentral` = `MandantZentral`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`ArchivDatenbankRelativPfad` = `ArchivDatenbankRelativPfad`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Mandant_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Mandant_Delete`(IN `IdMandant` INT)
BEGIN
  DELETE t FROM `u_vsa_Mandant` t
  WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Mandant_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Mandant_Select`(IN `IdMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Mandant` t
  WHERE (`IdMandant` IS NULL OR t.`IdMandant` = `IdMandant`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Representative_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Representative_Insert`(INOUT `IdRepresentative` INT, IN `Firstname` LONGTEXT, IN `Lastname` LONGTEXT, IN `NameFree` LONGTEXT, IN `TelephoneNumber` LONGTEXT, IN `EmailAddress` LONGTEXT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `EUTraderIdType` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, IN `TaxReferenceNumber` LONGTEXT, IN `IdZertifikatBlob` INT, IN `BZStNr` LONGTEXT, IN `BZStAccountId` LONGTEXT, IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `AnzahlVorhandenerArchivierungen` INT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Representative` (`Firstname`, `Lastname`, `NameFree`, `TelephoneNumber`, `EmailAddress`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `EUTraderIdType`, `VATIdentificationNumber`, `TaxReferenceNumber`, `IdZertifikatBlob`, `BZStNr`, `BZStAccountId`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `IsActive`, `ArchivConstraintGuid`, `AnzahlVorhandenerArchivierungen`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Firstname`, `Lastname`, `NameFree`, `TelephoneNumber`, `EmailAddress`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `EUTraderIdType`, `VATIdentificationNumber`, `TaxReferenceNumber`, `IdZertifikatBlob`, `BZStNr`, `BZStAccountId`, `SddTimestamp`, `SddGuid`, `ValidierungErfolgreichMitVersion`, `IsActive`, `ArchivConstraintGuid`, `AnzahlVorhandenerArchivierungen`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdRepresentative` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Representative_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Representative_Update`(IN `IdRepresentative` INT, IN `Firstname` LONGTEXT, IN `Lastname` LONGTEXT, IN `NameFree` LONGTEXT, IN `TelephoneNumber` LONGTEXT, IN `EmailAddress` LONGTEXT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `EUTraderIdType` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, IN `TaxReferenceNumber` LONGTEXT, IN `IdZertifikatBlob` INT, IN `BZStNr` LONGTEXT, IN `BZStAccountId` LONGTEXT, IN `SddTimestamp` DATETIME(3), IN `SddGuid` LONGTEXT, IN `ValidierungErfolgreichMitVersion` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `AnzahlVorhandenerArchivierungen` INT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Representative` t SET t.`Firstname` = `Firstname`, t.`Lastname` = `Lastname`, t.`NameFree` = `NameFree`, t.`TelephoneNumber` = `TelephoneNumber`, t.`EmailAddress` = `EmailAddress`, t.`CountryCode` = `CountryCode`, t.`Street` = `Street`, t.`BuildingIdentifier` = `BuildingIdentifier`, t.`PostCode` = `PostCode`, t.`City` = `City`, t.`EUTraderIdType` = `EUTraderIdType`, t.`VATIdentificationNumber` = `VATIdentificationNumber`, t.`TaxReferenceNumber` = `TaxReferenceNumber`, t.`IdZertifikatBlob` = `IdZertifikatBlob`, t.`BZStNr` = `BZStNr`, t.`BZStAccountId` = `BZStAccountId`, t.`SddTimestamp` = `SddTimestamp`, t.`SddGuid` = `SddGuid`, t.`ValidierungErfolgreichMitVersion` = `ValidierungErfolgreichMitVersion`, t.`IsActive` = `IsActive`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`AnzahlVorhandenerArchivierungen` = `AnzahlVorhandenerArchivierungen`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdRepresentative` = `IdRepresentative`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Representative_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Representative_Delete`(IN `IdRepresentative` INT)
BEGIN
  DELETE t FROM `u_vsa_Representative` t
  WHERE t.`IdRepresentative` = `IdRepresentative`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Representative_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Representative_Select`(IN `IdRepresentative` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Representative` t
  WHERE (`IdRepresentative` IS NULL OR t.`IdRepresentative` = `IdRepresentative`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Sperren_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Sperren_Insert`(IN `SddMandantId` VARCHAR(100), IN `User` LONGTEXT, IN `Workstation` LONGTEXT, IN `ConnectionID` LONGTEXT, IN `Ordnungsbegriff1` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Sperren` (`SddMandantId`, `User`, `Workstation`, `ConnectionID`, `Ordnungsbegriff1`)
  VALUES (`SddMandantId`, `User`, `Workstation`, `ConnectionID`, `Ordnungsbegriff1`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Sperren_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Sperren_Update`(IN `SddMandantId` VARCHAR(100), IN `User` LONGTEXT, IN `Workstation` LONGTEXT, IN `ConnectionID` LONGTEXT, IN `Ordnungsbegriff1` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Sperren` t SET t.`User` = `User`, t.`Workstation` = `Workstation`, t.`ConnectionID` = `ConnectionID`, t.`Ordnungsbegriff1` = `Ordnungsbegriff1`
  WHERE t.`SddMandantId` = `SddMandantId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Sperren_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Sperren_Delete`(IN `SddMandantId` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_Sperren` t
  WHERE t.`SddMandantId` = `SddMandantId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Sperren_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Sperren_Select`(IN `SddMandantId` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_Sperren` t
  WHERE (`SddMandantId` IS NULL OR t.`SddMandantId` = `SddMandantId`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Supplier_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Supplier_Insert`(IN `NameFree` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, INOUT `IdSupplier` INT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `IsFavorite` TINYINT(1), IN `IdMandant` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Supplier` (`NameFree`, `VATIdentificationNumber`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `IsFavorite`, `IdMandant`, `IsActive`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`NameFree`, `VATIdentificationNumber`, `CountryCode`, `Street`, `BuildingIdentifier`, `PostCode`, `City`, `IsFavorite`, `IdMandant`, `IsActive`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdSupplier` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Supplier_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Supplier_Update`(IN `NameFree` LONGTEXT, IN `VATIdentificationNumber` LONGTEXT, IN `IdSupplier` INT, IN `CountryCode` LONGTEXT, IN `Street` LONGTEXT, IN `BuildingIdentifier` LONGTEXT, IN `PostCode` LONGTEXT, IN `City` LONGTEXT, IN `IsFavorite` TINYINT(1), IN `IdMandant` INT, IN `IsActive` TINYINT(1), IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Supplier` t SET t.`NameFree` = `NameFree`, t.`VATIdentificationNumber` = `VATIdentificationNumber`, t.`CountryCode` = `CountryCode`, t.`Street` = `Street`, t.`BuildingIdentifier` = `BuildingIdentifier`, t.`PostCode` = `PostCode`, t.`City` = `City`, t.`IsFavorite` = `IsFavorite`, t.`IdMandant` = `IdMandant`, t.`IsActive` = `IsActive`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdSupplier` = `IdSupplier`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Supplier_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Supplier_Delete`(IN `IdSupplier` INT)
BEGIN
  DELETE t FROM `u_vsa_Supplier` t
  WHERE t.`IdSupplier` = `IdSupplier`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Supplier_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Supplier_Select`(IN `IdSupplier` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Supplier` t
  WHERE (`IdSupplier` IS NULL OR t.`IdSupplier` = `IdSupplier`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Transferzaehler_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Transferzaehler_Insert`(IN `BZStAccountId` VARCHAR(100), IN `Datum` DATETIME(3), IN `Zaehler` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Transferzaehler` (`BZStAccountId`, `Datum`, `Zaehler`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`BZStAccountId`, `Datum`, `Zaehler`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Transferzaehler_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Transferzaehler_Update`(IN `BZStAccountId` VARCHAR(100), IN `Datum` DATETIME(3), IN `Zaehler` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Transferzaehler` t SET t.`Datum` = `Datum`, t.`Zaehler` = `Zaehler`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`BZStAccountId` = `BZStAccountId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Transferzaehler_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Transferzaehler_Delete`(IN `BZStAccountId` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_Transferzaehler` t
  WHERE t.`BZStAccountId` = `BZStAccountId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Transferzaehler_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Transferzaehler_Select`(IN `BZStAccountId` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_Transferzaehler` t
  WHERE (`BZStAccountId` IS NULL OR t.`BZStAccountId` = `BZStAccountId`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Uebersetzung_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Uebersetzung_Insert`(IN `Id` INT, IN `IdCountryISOCode` VARCHAR(100), IN `Text` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Uebersetzung` (`Id`, `IdCountryISOCode`, `Text`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Id`, `IdCountryISOCode`, `Text`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Uebersetzung_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Uebersetzung_Update`(IN `Id` INT, IN `IdCountryISOCode` VARCHAR(100), IN `Text` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_Uebersetzung` t SET t.`Text` = `Text`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`Id` = `Id` AND t.`IdCountryISOCode` = `IdCountryISOCode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Uebersetzung_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Uebersetzung_Delete`(IN `Id` INT, IN `IdCountryISOCode` VARCHAR(100))
BEGIN
  DELETE t FROM `u_vsa_Uebersetzung` t
  WHERE t.`Id` = `Id` AND t.`IdCountryISOCode` = `IdCountryISOCode`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_Uebersetzung_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_Uebersetzung_Select`(IN `Id` INT, IN `IdCountryISOCode` VARCHAR(100))
BEGIN
  SELECT t.* FROM `u_vsa_Uebersetzung` t
  WHERE (`Id` IS NULL OR t.`Id` = `Id`) AND (`IdCountryISOCode` IS NULL OR t.`IdCountryISOCode` = `IdCountryISOCode`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplication_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplication_Insert`(IN `ReferenceNumber` LONGTEXT, IN `Eingangsdatum` DATETIME(3), IN `RefundPeriod_Start` DATETIME(3), IN `RefundPeriod_End` DATETIME(3), INOUT `IdVATRefundApplication` INT, IN `TaxReferenceNumber` LONGTEXT, IN `Erklaerung_KeineLeistungen` TINYINT(1), IN `Erklaerung_BestLeistungen1` TINYINT(1), IN `Erklaerung_BestLeistungen2` TINYINT(1), IN `BusinessDescriptionList` LONGTEXT, IN `Erklaerung_NurUmsaetze` TINYINT(1), IN `IdVATRefundApplicationParent` INT, IN `IdDetailedBankAccount` INT, IN `IdRepresentative` INT, IN `IdCountryISOCode` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `IdApplicant` INT, IN `Notiz` LONGTEXT, IN `IdVATRefundApplicationPackage` INT, IN `AntragValidierungErfolgreichMitVersion` INT, IN `BelegeValidierungErfolgreichMitVersion` INT, IN `SentDateTime` DATETIME(3), IN `IdMandant` INT, IN `Typ` LONGTEXT, IN `SentPosition` INT, IN `UserState` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_VATRefundApplication` (`ReferenceNumber`, `Eingangsdatum`, `RefundPeriod_Start`, `RefundPeriod_End`, `TaxReferenceNumber`, `Erklaerung_KeineLeistungen`, `Erklaerung_BestLeistungen1`, `Erklaerung_BestLeistungen2`, `BusinessDescriptionList`, `Erklaerung_NurUmsaetze`, `IdVATRefundApplicationParent`, `IdDetailedBankAccount`, `IdRepresentative`, `IdCountryISOCode`, `Gueltig_ab`, `IdApplicant`, `Notiz`, `IdVATRefundApplicationPackage`, `AntragValidierungErfolgreichMitVersion`, `BelegeValidierungErfolgreichMitVersion`, `SentDateTime`, `IdMandant`, `Typ`, `SentPosition`, `UserState`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`ReferenceNumber`, `Eingangsdatum`, `RefundPeriod_Start`, `RefundPeriod_End`, `TaxReferenceNumber`, `Erklaerung_KeineLeistungen`, `Erklaerung_BestLeistungen1`, `Erklaerung_BestLeistungen2`, `BusinessDescriptionList`, `Erklaerung_NurUmsaetze`, `IdVATRefundApplicationParent`, `IdDetailedBankAccount`, `IdRepresentative`, `IdCountryISOCode`, `Gueltig_ab`, `IdApplicant`, `Notiz`, `IdVATRefundApplicationPackage`, `AntragValidierungErfolgreichMitVersion`, `BelegeValidierungErfolgreichMitVersion`, `SentDateTime`, `IdMandant`, `Typ`, `SentPosition`, `UserState`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdVATRefundApplication` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplication_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplication_Update`(IN `ReferenceNumber` LONGTEXT, IN `Eingangsdatum` DATETIME(3), IN `RefundPeriod_Start` DATETIME(3), IN `RefundPeriod_End` DATETIME(3), IN `IdVATRefundApplication` INT, IN `TaxReferenceNumber` LONGTEXT, IN `Erklaerung_KeineLeistungen` TINYINT(1), IN `Erklaerung_BestLeistungen1` TINYINT(1), IN `Erklaerung_BestLeistungen2` TINYINT(1), IN `BusinessDescriptionList` LONGTEXT, IN `Erklaerung_NurUmsaetze` TINYINT(1), IN `IdVATRefundApplicationParent` INT, IN `IdDetailedBankAccount` INT, IN `IdRepresentative` INT, IN `IdCountryISOCode` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `IdApplicant` INT, IN `Notiz` LONGTEXT, IN `IdVATRefundApplicationPackage` INT, IN `AntragValidierungErfolgreichMitVersion` INT, IN `BelegeValidierungErfolgreichMitVersion` INT, IN `SentDateTime` DATETIME(3), IN `IdMandant` INT, IN `Typ` LONGTEXT, IN `SentPosition` INT, IN `UserState` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_VATRefundApplication` t SET t.`ReferenceNumber` = `ReferenceNumber`, t.`Eingangsdatum` = `Eingangsdatum`, t.`RefundPeriod_Start` = `RefundPeriod_Start`, t.`RefundPeriod_End` = `RefundPeriod_End`, t.`TaxReferenceNumber` = `TaxReferenceNumber`, t.`Erklaerung_KeineLeistungen` = `Erklaerung_KeineLeistungen`, t.`Erklaerung_BestLeistungen1` = `Erklaerung_BestLeistungen1`, t.`Erklaerung_BestLeistungen2` = `Erklaerung_BestLeistungen2`, t.`BusinessDescriptionList` = `BusinessDescriptionList`, t.`Erklaerung_NurUmsaetze` = `Erklaerung_NurUmsaetze`, t.`IdVATRefundApplicationParent` = `IdVATRefundApplicationParent`, t.`IdDetailedBankAccount` = `IdDetailedBankAccount`, t.`IdRepresentative` = `IdRepresentative`, t.`IdCountryISOCode` = `IdCountryISOCode`, t.`Gueltig_ab` = `Gueltig_ab`, t.`IdApplicant` = `IdApplicant`, t.`Notiz` = `Notiz`, t.`IdVATRefundApplicationPackage` = `IdVATRefundApplicationPackage`, t.`AntragValidierungErfolgreichMitVersion` = `AntragValidierungErfolgreichMitVersion`, t.`BelegeValidierungErfolgreichMitVersion` = `BelegeValidierungErfolgreichMitVersion`, t.`SentDateTime` = `SentDateTime`, t.`IdMandant` = `IdMandant`, t.`Typ` = `Typ`, t.`SentPosition` = `SentPosition`, t.`UserState` = `UserState`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdVATRefundApplication` = `IdVATRefundApplication`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplication_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplication_Delete`(IN `IdVATRefundApplication` INT)
BEGIN
  DELETE t FROM `u_vsa_VATRefundApplication` t
  WHERE t.`IdVATRefundApplication` = `IdVATRefundApplication`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplication_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplication_Select`(IN `IdVATRefundApplication` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplication` t
  WHERE (`IdVATRefundApplication` IS NULL OR t.`IdVATRefundApplication` = `IdVATRefundApplication`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackage_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackage_Insert`(IN `SentDateTime` DATETIME(3), IN `ELMA5Version` INT, INOUT `IdVATRefundApplicationPackage` INT, IN `PaketName` LONGTEXT, IN `BelegeValidierungErfolgreichMitVersion` INT, IN `AntraegeValidierungErfolgreichMitVersion` INT, IN `PaketValidierungErfolgreichMitVersion` INT, IN `IdMandant` INT, IN `Notiz` LONGTEXT, IN `IdRepresentative` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_VATRefundApplicationPackage` (`SentDateTime`, `ELMA5Version`, `PaketName`, `BelegeValidierungErfolgreichMitVersion`, `AntraegeValidierungErfolgreichMitVersion`, `PaketValidierungErfolgreichMitVersion`, `IdMandant`, `Notiz`, `IdRepresentative`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`SentDateTime`, `ELMA5Version`, `PaketName`, `BelegeValidierungErfolgreichMitVersion`, `AntraegeValidierungErfolgreichMitVersion`, `PaketValidierungErfolgreichMitVersion`, `IdMandant`, `Notiz`, `IdRepresentative`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdVATRefundApplicationPackage` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackage_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackage_Update`(IN `SentDateTime` DATETIME(3), IN `ELMA5Version` INT, IN `IdVATRefundApplicationPackage` INT, IN `PaketName` LONGTEXT, IN `BelegeValidierungErfolgreichMitVersion` INT, IN `AntraegeValidierungErfolgreichMitVersion` INT, IN `PaketValidierungErfolgreichMitVersion` INT, IN `IdMandant` INT, IN `Notiz` LONGTEXT, IN `IdRepresentative` INT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_VATRefundApplicationPackage` t SET t.`SentDateTime` = `SentDateTime`, t.`ELMA5Version` = `ELMA5Version`, t.`PaketName` = `PaketName`, t.`BelegeValidierungErfolgreichMitVersion` = `BelegeValidierungErfolgreichMitVersion`, t.`AntraegeValidierungErfolgreichMitVersion` = `AntraegeValidierungErfolgreichMitVersion`, t.`PaketValidierungErfolgreichMitVersion` = `PaketValidierungErfolgreichMitVersion`, t.`IdMandant` = `IdMandant`, t.`Notiz` = `Notiz`, t.`IdRepresentative` = `IdRepresentative`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdVATRefundApplicationPackage` = `IdVATRefundApplicationPackage`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackage_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackage_Delete`(IN `IdVATRefundApplicationPackage` INT)
BEGIN
  DELETE t FROM `u_vsa_VATRefundApplicationPackage` t
  WHERE t.`IdVATRefundApplicationPackage` = `IdVATRefundApplicationPackage`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackage_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackage_Select`(IN `IdVATRefundApplicationPackage` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplicationPackage` t
  WHERE (`IdVATRefundApplicationPackage` IS NULL OR t.`IdVATRefundApplicationPackage` = `IdVATRefundApplicationPackage`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Insert`(INOUT `IdVATRefundApplicationPackageBlob` INT, IN `FileBinary` LONGBLOB, IN `IdVATRefundApplicationPackage` INT, IN `FileName` LONGTEXT, IN `FileTyp` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_VATRefundApplicationPackageBlob` (`FileBinary`, `IdVATRefundApplicationPackage`, `FileName`, `FileTyp`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`FileBinary`, `IdVATRefundApplicationPackage`, `FileName`, `FileTyp`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdVATRefundApplicationPackageBlob` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Update`(IN `IdVATRefundApplicationPackageBlob` INT, IN `FileBinary` LONGBLOB, IN `IdVATRefundApplicationPackage` INT, IN `FileName` LONGTEXT, IN `FileTyp` LONGTEXT, IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_VATRefundApplicationPackageBlob` t SET t.`FileBinary` = `FileBinary`, t.`IdVATRefundApplicationPackage` = `IdVATRefundApplicationPackage`, t.`FileName` = `FileName`, t.`FileTyp` = `FileTyp`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdVATRefundApplicationPackageBlob` = `IdVATRefundApplicationPackageBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Delete`(IN `IdVATRefundApplicationPackageBlob` INT)
BEGIN
  DELETE t FROM `u_vsa_VATRefundApplicationPackageBlob` t
  WHERE t.`IdVATRefundApplicationPackageBlob` = `IdVATRefundApplicationPackageBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VATRefundApplicationPackageBlob_Select`(IN `IdVATRefundApplicationPackageBlob` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplicationPackageBlob` t
  WHERE (`IdVATRefundApplicationPackageBlob` IS NULL OR t.`IdVATRefundApplicationPackageBlob` = `IdVATRefundApplicationPackageBlob`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VVBeleg_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VVBeleg_Insert`(IN `CurrencyDocument` LONGTEXT, IN `CurrencyRefundCountry` LONGTEXT, IN `ExchangeRate_Document_to_RefundCountry` DECIMAL(18,6), IN `ReferenceNumber` LONGTEXT, IN `IssuingDate` DATETIME(3), IN `TaxableAmount` DECIMAL(18,6), IN `VATAmount` DECIMAL(18,6), IN `ProRataRate` DECIMAL(18,6), IN `DeductibleVATAmount` DECIMAL(18,6), IN `IRWBruttobetrag` DECIMAL(18,6), IN `Herkunft` LONGTEXT, IN `BelegArt` LONGTEXT, INOUT `IdVVBeleg` INT, IN `ReferenzIdIRWBuchung` CHAR(36), IN `DigitalenBelegMitsenden` TINYINT(1), IN `SequenceNumber` INT, IN `IdVATRefundApplication` INT, IN `IdSupplier` INT, IN `IdCountryISOCode` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `BelegValidierungErfolgreichMitVersion` INT, IN `SentDateTime` DATETIME(3), IN `IdMandant` INT, IN `SentPosition` INT, IN `ReferenzIdIRWBuchungGeneralumkehr` CHAR(36), IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_VVBeleg` (`CurrencyDocument`, `CurrencyRefundCountry`, `ExchangeRate_Document_to_RefundCountry`, `ReferenceNumber`, `IssuingDate`, `TaxableAmount`, `VATAmount`, `ProRataRate`, `DeductibleVATAmount`, `IRWBruttobetrag`, `Herkunft`, `BelegArt`, `ReferenzIdIRWBuchung`, `DigitalenBelegMitsenden`, `SequenceNumber`, `IdVATRefundApplication`, `IdSupplier`, `IdCountryISOCode`, `Gueltig_ab`, `BelegValidierungErfolgreichMitVersion`, `SentDateTime`, `IdMandant`, `SentPosition`, `ReferenzIdIRWBuchungGeneralumkehr`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`CurrencyDocument`, `CurrencyRefundCountry`, `ExchangeRate_Document_to_RefundCountry`, `ReferenceNumber`, `IssuingDate`, `TaxableAmount`, `VATAmount`, `ProRataRate`, `DeductibleVATAmount`, `IRWBruttobetrag`, `Herkunft`, `BelegArt`, `ReferenzIdIRWBuchung`, `DigitalenBelegMitsenden`, `SequenceNumber`, `IdVATRefundApplication`, `IdSupplier`, `IdCountryISOCode`, `Gueltig_ab`, `BelegValidierungErfolgreichMitVersion`, `SentDateTime`, `IdMandant`, `SentPosition`, `ReferenzIdIRWBuchungGeneralumkehr`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdVVBeleg` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VVBeleg_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VVBeleg_Update`(IN `CurrencyDocument` LONGTEXT, IN `CurrencyRefundCountry` LONGTEXT, IN `ExchangeRate_Document_to_RefundCountry` DECIMAL(18,6), IN `ReferenceNumber` LONGTEXT, IN `IssuingDate` DATETIME(3), IN `TaxableAmount` DECIMAL(18,6), IN `VATAmount` DECIMAL(18,6), IN `ProRataRate` DECIMAL(18,6), IN `DeductibleVATAmount` DECIMAL(18,6), IN `IRWBruttobetrag` DECIMAL(18,6), IN `Herkunft` LONGTEXT, IN `BelegArt` LONGTEXT, IN `IdVVBeleg` INT, IN `ReferenzIdIRWBuchung` CHAR(36), IN `DigitalenBelegMitsenden` TINYINT(1), IN `SequenceNumber` INT, IN `IdVATRefundApplication` INT, IN `IdSupplier` INT, IN `IdCountryISOCode` LONGTEXT, IN `Gueltig_ab` DATETIME(3), IN `BelegValidierungErfolgreichMitVersion` INT, IN `SentDateTime` DATETIME(3), IN `IdMandant` INT, IN `SentPosition` INT, IN `ReferenzIdIRWBuchungGeneralumkehr` CHAR(36), IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_VVBeleg` t SET t.`CurrencyDocument` = `CurrencyDocument`, t.`CurrencyRefundCountry` = `CurrencyRefundCountry`, t.`ExchangeRate_Document_to_RefundCountry` = `ExchangeRate_Document_to_RefundCountry`, t.`ReferenceNumber` = `ReferenceNumber`, t.`IssuingDate` = `IssuingDate`, t.`TaxableAmount` = `TaxableAmount`, t.`VATAmount` = `VATAmount`, t.`ProRataRate` = `ProRataRate`, t.`DeductibleVATAmount` = `DeductibleVATAmount`, t.`IRWBruttobetrag` = `IRWBruttobetrag`, t.`Herkunft` = `Herkunft`, t.`BelegArt` = `BelegArt`, t.`ReferenzIdIRWBuchung` = `ReferenzIdIRWBuchung`, t.`DigitalenBelegMitsenden` = `DigitalenBelegMitsenden`, t.`SequenceNumber` = `SequenceNumber`, t.`IdVATRefundApplication` = `IdVATRefundApplication`, t.`IdSupplier` = `IdSupplier`, t.`IdCountryISOCode` = `IdCountryISOCode`, t.`Gueltig_ab` = `Gueltig_ab`, t.`BelegValidierungErfolgreichMitVersion` = `BelegValidierungErfolgreichMitVersion`, t.`SentDateTime` = `SentDateTime`, t.`IdMandant` = `IdMandant`, t.`SentPosition` = `SentPosition`, t.`ReferenzIdIRWBuchungGeneralumkehr` = `ReferenzIdIRWBuchungGeneralumkehr`, t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdVVBeleg` = `IdVVBeleg`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VVBeleg_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VVBeleg_Delete`(IN `IdVVBeleg` INT)
BEGIN
  DELETE t FROM `u_vsa_VVBeleg` t
  WHERE t.`IdVVBeleg` = `IdVVBeleg`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VVBeleg_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VVBeleg_Select`(IN `IdVVBeleg` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VVBeleg` t
  WHERE (`IdVVBeleg` IS NULL OR t.`IdVVBeleg` = `IdVVBeleg`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Insert`(INOUT `Id` INT, IN `ReferenzIdIRWBuchung` CHAR(36))
BEGIN
  INSERT INTO `u_vsa_VonIRWReferenzierteArchivierteBelege` (`ReferenzIdIRWBuchung`)
  VALUES (`ReferenzIdIRWBuchung`);
  SET `Id` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Update`(IN `Id` INT, IN `ReferenzIdIRWBuchung` CHAR(36))
BEGIN
  UPDATE `u_vsa_VonIRWReferenzierteArchivierteBelege` t SET t.`ReferenzIdIRWBuchung` = `ReferenzIdIRWBuchung`
  WHERE t.`Id` = `Id`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Delete`(IN `Id` INT)
BEGIN
  DELETE t FROM `u_vsa_VonIRWReferenzierteArchivierteBelege` t
  WHERE t.`Id` = `Id`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_VonIRWReferenzierteArchivierteBelege_Select`(IN `Id` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VonIRWReferenzierteArchivierteBelege` t
  WHERE (`Id` IS NULL OR t.`Id` = `Id`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZertifikatBlob_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZertifikatBlob_Insert`(INOUT `IdZertifikatBlob` INT, IN `PPKZertifikatName` LONGTEXT, IN `PPKFileBinary` LONGBLOB, IN `PEMZertifikatName` LONGTEXT, IN `PEMFileBinary` LONGBLOB, IN `ZertifikatNameFree` LONGTEXT, IN `PPKZertifikatPasswort` LONGTEXT, IN `PEMZertifikatPasswort` LONGTEXT, IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_ZertifikatBlob` (`PPKZertifikatName`, `PPKFileBinary`, `PEMZertifikatName`, `PEMFileBinary`, `ZertifikatNameFree`, `PPKZertifikatPasswort`, `PEMZertifikatPasswort`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`PPKZertifikatName`, `PPKFileBinary`, `PEMZertifikatName`, `PEMFileBinary`, `ZertifikatNameFree`, `PPKZertifikatPasswort`, `PEMZertifikatPasswort`, `ArchivConstraintGuid`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
  SET `IdZertifikatBlob` = LAST_INSERT_ID();
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZertifikatBlob_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZertifikatBlob_Update`(IN `IdZertifikatBlob` INT, IN `PPKZertifikatName` LONGTEXT, IN `PPKFileBinary` LONGBLOB, IN `PEMZertifikatName` LONGTEXT, IN `PEMFileBinary` LONGBLOB, IN `ZertifikatNameFree` LONGTEXT, IN `PPKZertifikatPasswort` LONGTEXT, IN `PEMZertifikatPasswort` LONGTEXT, IN `ArchivConstraintGuid` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_ZertifikatBlob` t SET t.`PPKZertifikatName` = `PPKZertifikatName`, t.`PPKFileBinary` = `PPKFileBinary`, t.`PEMZertifikatName` = `PEMZertifikatName`, t.`PEMFileBinary` = `PEMFileBinary`, t.`ZertifikatNameFree` = `ZertifikatNameFree`, t.`PPKZertifikatPasswort` = `PPKZertifikatPasswort`, t.`PEMZertifikatPasswort` = `PEMZertifikatPasswort`, t.`ArchivConstraintGuid` = `ArchivConstraintGuid`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`IdZertifikatBlob` = `IdZertifikatBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZertifikatBlob_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZertifikatBlob_Delete`(IN `IdZertifikatBlob` INT)
BEGIN
  DELETE t FROM `u_vsa_ZertifikatBlob` t
  WHERE t.`IdZertifikatBlob` = `IdZertifikatBlob`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZertifikatBlob_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZertifikatBlob_Select`(IN `IdZertifikatBlob` INT)
BEGIN
  SELECT t.* FROM `u_vsa_ZertifikatBlob` t
  WHERE (`IdZertifikatBlob` IS NULL OR t.`IdZertifikatBlob` = `IdZertifikatBlob`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZulaessigeSprachen_Insert`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZulaessigeSprachen_Insert`(IN `Sprache` VARCHAR(100), IN `IdCountryISOCode` VARCHAR(100), IN `Gueltig_ab` DATETIME(3), IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_ZulaessigeSprachen` (`Sprache`, `IdCountryISOCode`, `Gueltig_ab`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`)
  VALUES (`Sprache`, `IdCountryISOCode`, `Gueltig_ab`, `ZusatzInformation1`, `ZusatzInformation2`, `ZusatzInformation3`, `ZusatzInformation4`, `ZusatzInformation5`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZulaessigeSprachen_Update`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZulaessigeSprachen_Update`(IN `Sprache` VARCHAR(100), IN `IdCountryISOCode` VARCHAR(100), IN `Gueltig_ab` DATETIME(3), IN `ZusatzInformation1` LONGTEXT, IN `ZusatzInformation2` LONGTEXT, IN `ZusatzInformation3` LONGTEXT, IN `ZusatzInformation4` LONGTEXT, IN `ZusatzInformation5` LONGTEXT)
BEGIN
  UPDATE `u_vsa_ZulaessigeSprachen` t SET t.`ZusatzInformation1` = `ZusatzInformation1`, t.`ZusatzInformation2` = `ZusatzInformation2`, t.`ZusatzInformation3` = `ZusatzInformation3`, t.`ZusatzInformation4` = `ZusatzInformation4`, t.`ZusatzInformation5` = `ZusatzInformation5`
  WHERE t.`Sprache` = `Sprache` AND t.`IdCountryISOCode` = `IdCountryISOCode` AND t.`Gueltig_ab` = `Gueltig_ab`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZulaessigeSprachen_Delete`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZulaessigeSprachen_Delete`(IN `Sprache` VARCHAR(100), IN `IdCountryISOCode` VARCHAR(100), IN `Gueltig_ab` DATETIME(3))
BEGIN
  DELETE t FROM `u_vsa_ZulaessigeSprachen` t
  WHERE t.`Sprache` = `Sprache` AND t.`IdCountryISOCode` = `IdCountryISOCode` AND t.`Gueltig_ab` = `Gueltig_ab`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_dly_ZulaessigeSprachen_Select`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_dly_ZulaessigeSprachen_Select`(IN `Sprache` VARCHAR(100), IN `IdCountryISOCode` VARCHAR(100), IN `Gueltig_ab` DATETIME(3))
BEGIN
  SELECT t.* FROM `u_vsa_ZulaessigeSprachen` t
  WHERE (`Sprache` IS NULL OR t.`Sprache` = `Sprache`) AND (`IdCountryISOCode` IS NULL OR t.`IdCountryISOCode` = `IdCountryISOCode`) AND (`Gueltig_ab` IS NULL OR t.`Gueltig_ab` = `Gueltig_ab`);
END //
DELIMITER ;
