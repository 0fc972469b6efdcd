-- Stored procedures of the VGS database (TORDEREL.p_p_chl_*) for MariaDB, as the client's data
-- layer (Torderel.VGS.Data.ProcedureExecuter, DataController) calls them. Lists come in and go
-- out as the XML of the Torderel.VGS list classes; the single items of a list are cut out of the
-- text between their element tags and read with ExtractValue/UpdateXML; lists handed out declare
-- the xsi prefix that the items use for empty (nil) values.

DELIMITER //

-- Text of the item-th <tag> element of a list text (without the enclosing tags).
DROP FUNCTION IF EXISTS f_chl_item //
CREATE FUNCTION f_chl_item(listText LONGTEXT, tag VARCHAR(64), item INT) RETURNS LONGTEXT DETERMINISTIC
BEGIN
    RETURN SUBSTRING_INDEX(SUBSTRING_INDEX(listText, CONCAT('</', tag, '>'), item), CONCAT('<', tag, '>'), -1);
END //

-- Number of <tag> elements in a list text.
DROP FUNCTION IF EXISTS f_chl_count //
CREATE FUNCTION f_chl_count(listText LONGTEXT, tag VARCHAR(64)) RETURNS INT DETERMINISTIC
BEGIN
    IF listText IS NULL THEN
        RETURN 0;
    END IF;
    RETURN (CHAR_LENGTH(listText) - CHAR_LENGTH(REPLACE(listText, CONCAT('</', tag, '>'), ''))) DIV CHAR_LENGTH(CONCAT('</', tag, '>'));
END //

-- The process tree (TreeEntryList XML), in the order the entries were created.
DROP PROCEDURE IF EXISTS p_p_chl_Select_Vorlagentree //
CREATE PROCEDURE p_p_chl_Select_Vorlagentree(IN TreeFilter VARCHAR(400), IN VtID INT)
BEGIN
    SET SESSION group_concat_max_len = 1073741824;
    SELECT CONCAT('<vorlagentree xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', COALESCE(GROUP_CONCAT(XmlText ORDER BY TreeID SEPARATOR ''), ''), '</vorlagentree>') AS XMLText
    FROM vorlagentree;
END //

-- Saves the entries of a TreeEntryList XML by unique id: new entries get their id, entries whose
-- action is Delete are removed.
DROP PROCEDURE IF EXISTS p_p_chl_Save_Vorlagentree //
CREATE PROCEDURE p_p_chl_Save_Vorlagentree(IN XMLText LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT f_chl_count(XMLText, 'treeentry');
    DECLARE i INT DEFAULT 1;
    DECLARE entry LONGTEXT;
    DECLARE vUid VARCHAR(64);
    DECLARE vTreeId INT;
    WHILE i <= n DO
        SET entry = CONCAT('<treeentry>', f_chl_item(XMLText, 'treeentry', i), '</treeentry>');
        SET vUid = ExtractValue(entry, '/treeentry/uniqueid');
        IF ExtractValue(entry, '/treeentry/action') = 'Delete' THEN
            DELETE FROM vorlagentree WHERE UniqueID = vUid;
        ELSE
            SET vTreeId = (SELECT TreeID FROM vorlagentree WHERE UniqueID = vUid);
            IF vTreeId IS NULL THEN
                INSERT INTO vorlagentree (UniqueID, XmlText) VALUES (vUid, entry);
                SET vTreeId = LAST_INSERT_ID();
            END IF;
            UPDATE vorlagentree
               SET XmlText = UpdateXML(UpdateXML(entry, '/treeentry/id', CONCAT('<id>', vTreeId, '</id>')), '/treeentry/action', '<action />')
             WHERE TreeID = vTreeId;
        END IF;
        SET i = i + 1;
    END WHILE;
    SELECT NULL;
END //

-- A process version as ProcessList XML (version 0: the newest one).
DROP PROCEDURE IF EXISTS p_p_chl_Select_Vorlage //
CREATE PROCEDURE p_p_chl_Select_Vorlage(IN VlID INT, IN Version INT)
BEGIN
    SELECT CONCAT('<prozesse xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', UpdateXML(v.XmlText, '/prozess/lockdatabase', CONCAT('<lockdatabase>', IF(v.Locked = 1, 'true', 'false'), '</lockdatabase>')), '</prozesse>') AS XMLText
      FROM vorlage v
     WHERE v.VlID = VlID
       AND v.Version = IF(Version > 0, Version, (SELECT MAX(x.Version) FROM vorlage x WHERE x.VlID = VlID));
END //

-- Saves the processes of a ProcessList XML, each as the version it names: a process is found by
-- its unique id (a new one gets the next id), Release saves it as released (status 1).
DROP PROCEDURE IF EXISTS p_p_chl_Save_Vorlage //
CREATE PROCEDURE p_p_chl_Save_Vorlage(IN XMLText LONGTEXT, IN Action VARCHAR(64))
BEGIN
    DECLARE n INT DEFAULT f_chl_count(XMLText, 'prozess');
    DECLARE i INT DEFAULT 1;
    DECLARE item LONGTEXT;
    DECLARE vUid VARCHAR(64);
    DECLARE vVlId INT;
    DECLARE vVersion INT;
    DECLARE vStatus INT;
    WHILE i <= n DO
        SET item = CONCAT('<prozess>', f_chl_item(XMLText, 'prozess', i), '</prozess>');
        SET vUid = ExtractValue(item, '/prozess/uniqueid');
        SET vVersion = GREATEST(CAST(COALESCE(NULLIF(ExtractValue(item, '/prozess/version'), ''), '1') AS SIGNED), 1);
        SET vStatus = IF(Action = 'Release', 1, CAST(COALESCE(NULLIF(ExtractValue(item, '/prozess/status'), ''), '0') AS SIGNED));
        SET vVlId = (SELECT MAX(v.VlID) FROM vorlage v WHERE v.UniqueID = vUid);
        IF vVlId IS NULL THEN
            SET vVlId = (SELECT COALESCE(MAX(v.VlID), 0) + 1 FROM vorlage v);
        END IF;
        SET item = UpdateXML(UpdateXML(UpdateXML(item, '/prozess/id', CONCAT('<id>', vVlId, '</id>')),
                                       '/prozess/version', CONCAT('<version>', vVersion, '</version>')),
                             '/prozess/status', CONCAT('<status>', vStatus, '</status>'));
        INSERT INTO vorlage (VlID, Version, UniqueID, Status, Name, Aenderungsdatum, XmlText)
        VALUES (vVlId, vVersion, vUid, vStatus, ExtractValue(item, '/prozess/name'), NOW(), item)
        ON DUPLICATE KEY UPDATE Status = VALUES(Status), Name = VALUES(Name), Aenderungsdatum = NOW(), XmlText = VALUES(XmlText);
        SET i = i + 1;
    END WHILE;
    SELECT NULL;
END //

-- The stored versions of the processes with the given unique ids (comma separated), as
-- ProcessDescriptorList XML (the name as it stands, escaped, in the process XML).
DROP PROCEDURE IF EXISTS p_p_chl_Select_Vorlagenversionen //
CREATE PROCEDURE p_p_chl_Select_Vorlagenversionen(IN Guids LONGTEXT)
BEGIN
    SET SESSION group_concat_max_len = 1073741824;
    SELECT CONCAT('<prozessdescriptoren>',
                  COALESCE(GROUP_CONCAT(CONCAT('<prozessdescriptor><id>', v.VlID, '</id><uniqueid>', v.UniqueID, '</uniqueid><version>', v.Version,
                                               '</version><status>', v.Status, '</status><name>', COALESCE(v.Name, ''), '</name><aenderungsdatum>',
                                               DATE_FORMAT(v.Aenderungsdatum, '%Y-%m-%dT%H:%i:%s'), '</aenderungsdatum><sichtbarkz>0</sichtbarkz></prozessdescriptor>')
                                        ORDER BY v.VlID, v.Version SEPARATOR ''), ''),
                  '</prozessdescriptoren>') AS XMLText
      FROM vorlage v
     WHERE FIND_IN_SET(v.UniqueID, Guids) > 0;
END //

-- Locks (Sperren = 1) or unlocks a process for editing; 1 when done, 0 when it is locked already.
DROP PROCEDURE IF EXISTS p_p_chl_Lock_Vorlage //
CREATE PROCEDURE p_p_chl_Lock_Vorlage(IN VlID INT, IN Sperren TINYINT)
BEGIN
    IF Sperren = 1 AND EXISTS (SELECT 1 FROM vorlage v WHERE v.VlID = VlID AND v.Locked = 1) THEN
        SELECT '0' AS Result;
    ELSE
        UPDATE vorlage v SET v.Locked = Sperren WHERE v.VlID = VlID;
        SELECT '1' AS Result;
    END IF;
END //

-- The qualifications as QualificationList XML.
DROP PROCEDURE IF EXISTS p_p_chl_Select_Qualifikation //
CREATE PROCEDURE p_p_chl_Select_Qualifikation()
BEGIN
    SET SESSION group_concat_max_len = 1073741824;
    SELECT CONCAT('<qualifikationen xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', COALESCE(GROUP_CONCAT(XmlText ORDER BY QuID SEPARATOR ''), ''), '</qualifikationen>') AS XMLText
      FROM qualifikation;
END //

-- Saves the qualifications of a QualificationList XML by short name (Delete removes them); new
-- ones get their id.
DROP PROCEDURE IF EXISTS p_p_chl_Save_Qualifikation //
CREATE PROCEDURE p_p_chl_Save_Qualifikation(IN XMLText LONGTEXT, IN Action VARCHAR(64))
BEGIN
    DECLARE n INT DEFAULT f_chl_count(XMLText, 'qualifikation');
    DECLARE i INT DEFAULT 1;
    DECLARE item LONGTEXT;
    DECLARE vShortName VARCHAR(100);
    DECLARE vQuId INT;
    WHILE i <= n DO
        SET item = CONCAT('<qualifikation>', f_chl_item(XMLText, 'qualifikation', i), '</qualifikation>');
        SET vShortName = ExtractValue(item, '/qualifikation/kuerzel');
        IF Action = 'Delete' THEN
            DELETE FROM qualifikation WHERE Kuerzel = vShortName;
        ELSE
            SET vQuId = (SELECT q.QuID FROM qualifikation q WHERE q.Kuerzel = vShortName);
            IF vQuId IS NULL THEN
                INSERT INTO qualifikation (Kuerzel, XmlText) VALUES (vShortName, item);
                SET vQuId = LAST_INSERT_ID();
            END IF;
            UPDATE qualifikation SET XmlText = UpdateXML(item, '/qualifikation/id', CONCAT('<id>', vQuId, '</id>')) WHERE QuID = vQuId;
        END IF;
        SET i = i + 1;
    END WHILE;
    SELECT NULL;
END //

-- Stores a serialized function call under its guid.
DROP PROCEDURE IF EXISTS p_p_chl_Save_Funktionsaufruf //
CREATE PROCEDURE p_p_chl_Save_Funktionsaufruf(IN Guid VARCHAR(64), IN XMLText LONGTEXT)
BEGIN
    INSERT INTO funktionsaufruf (Guid, XmlText) VALUES (Guid, XMLText)
    ON DUPLICATE KEY UPDATE XmlText = VALUES(XmlText);
    SELECT NULL;
END //

DELIMITER ;
