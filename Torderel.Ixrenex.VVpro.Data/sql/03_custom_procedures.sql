-- VVpro database (main and archive): the procedures SPInfoProvider names besides the table procedures.
-- MariaDB translation; load after 01_tables.sql and 02_crud_procedures.sql.

-- Lists of one table by a foreign key (client, application, package or receipt).

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetBelegListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetBelegListByOB`(IN `mandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VVBeleg` t WHERE t.`IdMandant` = `mandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetBelegListByAntragId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetBelegListByAntragId`(IN `AntragId` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VVBeleg` t WHERE t.`IdVATRefundApplication` = `AntragId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetAntragListByPaketId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetAntragListByPaketId`(IN `PaketId` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplication` t WHERE t.`IdVATRefundApplicationPackage` = `PaketId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetPaketBlobListByPaketId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetPaketBlobListByPaketId`(IN `IdPackage` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplicationPackageBlob` t WHERE t.`IdVATRefundApplicationPackage` = `IdPackage`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetDigiBelegListByBelegId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetDigiBelegListByBelegId`(IN `belegId` INT)
BEGIN
  SELECT t.* FROM `u_vsa_DigitalerBeleg` t WHERE t.`IdVVBeleg` = `belegId`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetGoodsDescriptionByBelegId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetGoodsDescriptionByBelegId`(IN `belegId` INT)
BEGIN
  SELECT t.* FROM `u_vsa_GoodsDescription` t WHERE t.`IdVVBeleg` = `belegId` ORDER BY t.`SortPosition`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetAntragListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetAntragListByOB`(IN `IdMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplication` t WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetPaketListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetPaketListByOB`(IN `IdMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_VATRefundApplicationPackage` t WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetAntragstellerListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetAntragstellerListByOB`(IN `IdMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Applicant` t WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetBankverbindungListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetBankverbindungListByOB`(IN `IdMandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_DetailedBankAccount` t WHERE t.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetLieferantListByOB`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetLieferantListByOB`(IN `mandant` INT)
BEGIN
  SELECT t.* FROM `u_vsa_Supplier` t WHERE t.`IdMandant` = `mandant`;
END //
DELIMITER ;

-- The digital receipts of all receipts of a client.

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetLinkedDigiBelegFromBelegId`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetLinkedDigiBelegFromBelegId`(IN `IdMandant` INT)
BEGIN
  SELECT d.* FROM `u_vsa_DigitalerBeleg` d
  INNER JOIN `u_vsa_VVBeleg` b ON b.`IdVVBeleg` = d.`IdVVBeleg`
  WHERE b.`IdMandant` = `IdMandant`;
END //
DELIMITER ;

-- Filters: Bedingung is the WHERE condition the program builds (e.g. "IdVATRefundApplicationParent =5");
-- an empty condition reads the whole table.

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetBelegeFilter`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetBelegeFilter`(IN `Bedingung` LONGTEXT)
BEGIN
  IF `Bedingung` IS NULL OR TRIM(`Bedingung`) = '' THEN
    SET @vvpro_filter_sql = 'SELECT * FROM `u_vsa_VVBeleg`';
  ELSE
    SET @vvpro_filter_sql = CONCAT('SELECT * FROM `u_vsa_VVBeleg` WHERE ', `Bedingung`);
  END IF;
  PREPARE vvpro_filter_statement FROM @vvpro_filter_sql;
  EXECUTE vvpro_filter_statement;
  DEALLOCATE PREPARE vvpro_filter_statement;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetAntraegeFilter`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetAntraegeFilter`(IN `Bedingung` LONGTEXT)
BEGIN
  IF `Bedingung` IS NULL OR TRIM(`Bedingung`) = '' THEN
    SET @vvpro_filter_sql = 'SELECT * FROM `u_vsa_VATRefundApplication`';
  ELSE
    SET @vvpro_filter_sql = CONCAT('SELECT * FROM `u_vsa_VATRefundApplication` WHERE ', `Bedingung`);
  END IF;
  PREPARE vvpro_filter_statement FROM @vvpro_filter_sql;
  EXECUTE vvpro_filter_statement;
  DEALLOCATE PREPARE vvpro_filter_statement;
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_GetPaketeFilter`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_GetPaketeFilter`(IN `Bedingung` LONGTEXT)
BEGIN
  IF `Bedingung` IS NULL OR TRIM(`Bedingung`) = '' THEN
    SET @vvpro_filter_sql = 'SELECT * FROM `u_vsa_VATRefundApplicationPackage`';
  ELSE
    SET @vvpro_filter_sql = CONCAT('SELECT * FROM `u_vsa_VATRefundApplicationPackage` WHERE ', `Bedingung`);
  END IF;
  PREPARE vvpro_filter_statement FROM @vvpro_filter_sql;
  EXECUTE vvpro_filter_statement;
  DEALLOCATE PREPARE vvpro_filter_statement;
END //
DELIMITER ;

-- Locks: a client is locked by the connection that set the lock; locks of connections that no
-- longer exist are dead and removed by p_p_u_vsa_DeleteToteSperren.

DROP PROCEDURE IF EXISTS `p_p_u_vsa_SetSperre`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_SetSperre`(IN `SddMandantId` VARCHAR(100), IN `User` LONGTEXT, IN `Workstation` LONGTEXT, IN `Ordnungsbegriff1` LONGTEXT)
BEGIN
  INSERT INTO `u_vsa_Sperren` (`SddMandantId`, `User`, `Workstation`, `ConnectionID`, `Ordnungsbegriff1`)
  VALUES (`SddMandantId`, `User`, `Workstation`, CAST(CONNECTION_ID() AS CHAR), `Ordnungsbegriff1`)
  ON DUPLICATE KEY UPDATE `User` = VALUES(`User`), `Workstation` = VALUES(`Workstation`),
    `ConnectionID` = VALUES(`ConnectionID`), `Ordnungsbegriff1` = VALUES(`Ordnungsbegriff1`);
END //
DELIMITER ;

DROP PROCEDURE IF EXISTS `p_p_u_vsa_DeleteToteSperren`;
DELIMITER //
CREATE PROCEDURE `p_p_u_vsa_DeleteToteSperren`()
BEGIN
  DELETE s FROM `u_vsa_Sperren` s
  WHERE s.`ConnectionID` IS NULL
     OR s.`ConnectionID` NOT IN (SELECT CAST(p.`ID` AS CHAR) FROM information_schema.PROCESSLIST p);
END //
DELIMITER ;
