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
-- its unique id (a new one gets the next id), Release saves it as released (status 1). The tree
-- entries of the process get its id and the saved version.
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
        -- The unique key numbers a new process once, also when two saves run at the same time.
        INSERT IGNORE INTO vorlagen_id (UniqueID) VALUES (vUid);
        SET vVlId = (SELECT n.VlID FROM vorlagen_id n WHERE n.UniqueID = vUid);
        SET item = UpdateXML(UpdateXML(UpdateXML(item, '/prozess/id', CONCAT('<id>', vVlId, '</id>')),
                                       '/prozess/version', CONCAT('<version>', vVersion, '</version>')),
                             '/prozess/status', CONCAT('<status>', vStatus, '</status>'));
        INSERT INTO vorlage (VlID, Version, UniqueID, Status, Name, Aenderungsdatum, XmlText)
        VALUES (vVlId, vVersion, vUid, vStatus, ExtractValue(item, '/prozess/name'), NOW(), item)
        ON DUPLICATE KEY UPDATE Status = VALUES(Status), Name = VALUES(Name), Aenderungsdatum = NOW(), XmlText = VALUES(XmlText);
        -- The tree entries of the process follow: its id, and the saved version as the released
        -- one (the version in work is then gone) or as the one in work.
        UPDATE vorlagentree t
           SET t.XmlText = IF(vStatus = 1,
                              UpdateXML(UpdateXML(UpdateXML(t.XmlText, '/treeentry/prozessid', CONCAT('<prozessid>', vVlId, '</prozessid>')),
                                                  '/treeentry/versionfreigegeben', CONCAT('<versionfreigegeben>', vVersion, '</versionfreigegeben>')),
                                        '/treeentry/versioninarbeit', '<versioninarbeit xsi:nil="true" />'),
                              UpdateXML(UpdateXML(t.XmlText, '/treeentry/prozessid', CONCAT('<prozessid>', vVlId, '</prozessid>')),
                                        '/treeentry/versioninarbeit', CONCAT('<versioninarbeit>', vVersion, '</versioninarbeit>')))
         WHERE ExtractValue(t.XmlText, '/treeentry/prozessuniqueid') = vUid;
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

-- Text between the start tag (with its attributes) and the last end tag of an element.
DROP FUNCTION IF EXISTS f_chl_inner //
CREATE FUNCTION f_chl_inner(elementText LONGTEXT, tag VARCHAR(64)) RETURNS LONGTEXT DETERMINISTIC
BEGIN
    DECLARE startTag INT DEFAULT LOCATE(CONCAT('<', tag), elementText);
    DECLARE contentStart INT DEFAULT LOCATE('>', elementText, startTag) + 1;
    DECLARE contentEnd INT DEFAULT CHAR_LENGTH(elementText) - LOCATE(REVERSE(CONCAT('</', tag, '>')), REVERSE(elementText)) - CHAR_LENGTH(tag) - 2;
    RETURN SUBSTRING(elementText, contentStart, contentEnd - contentStart + 1);
END //

-- Creates the instances of an InstanceDescriptorList XML: each gets the points of its process
-- version (the given one, else the newest released, else the newest) and is handed back as
-- InstanceDescriptorList XML with its id.
DROP PROCEDURE IF EXISTS p_p_chl_Create_Instanz //
CREATE PROCEDURE p_p_chl_Create_Instanz(IN XMLText LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT f_chl_count(XMLText, 'instancedescriptor');
    DECLARE i INT DEFAULT 1;
    DECLARE item LONGTEXT;
    DECLARE created LONGTEXT DEFAULT '';
    DECLARE vVlId INT;
    DECLARE vVersion INT;
    DECLARE vInId INT;
    DECLARE vProcess LONGTEXT;
    DECLARE vPoints LONGTEXT;
    WHILE i <= n DO
        SET item = CONCAT('<instancedescriptor>', f_chl_item(XMLText, 'instancedescriptor', i), '</instancedescriptor>');
        SET vVlId = CAST(ExtractValue(item, '/instancedescriptor/prozessid') AS SIGNED);
        SET vVersion = CAST(COALESCE(NULLIF(ExtractValue(item, '/instancedescriptor/prozessversion'), ''), '0') AS SIGNED);
        IF vVersion <= 0 THEN
            SET vVersion = COALESCE((SELECT MAX(v.Version) FROM vorlage v WHERE v.VlID = vVlId AND v.Status = 1),
                                    (SELECT MAX(v.Version) FROM vorlage v WHERE v.VlID = vVlId));
        END IF;
        SET vProcess = (SELECT v.XmlText FROM vorlage v WHERE v.VlID = vVlId AND v.Version = vVersion);
        SET vPoints = IF(LOCATE('<prozesspunkte>', vProcess) > 0,
                         SUBSTRING_INDEX(SUBSTRING_INDEX(vProcess, '</prozesspunkte>', 1), '<prozesspunkte>', -1), '');
        INSERT INTO instanz (VlID, Mandant, Jahr, Monat, AuftragID, TeilauftragID, PhantasyID, Name, Typ, DescriptorXml, XmlText)
        VALUES (vVlId,
                CAST(COALESCE(NULLIF(ExtractValue(item, '/instancedescriptor/manr'), ''), '0') AS SIGNED),
                NULLIF(ExtractValue(item, '/instancedescriptor/vj'), ''),
                NULLIF(ExtractValue(item, '/instancedescriptor/monat'), ''),
                NULLIF(ExtractValue(item, '/instancedescriptor/auftragsid'), ''),
                NULLIF(ExtractValue(item, '/instancedescriptor/teilauftragsid'), ''),
                NULLIF(ExtractValue(item, '/instancedescriptor/akteid'), ''),
                ExtractValue(item, '/instancedescriptor/name'),
                CAST(COALESCE(NULLIF(ExtractValue(item, '/instancedescriptor/typ'), ''), '0') AS SIGNED),
                item, '');
        SET vInId = LAST_INSERT_ID();
        SET item = UpdateXML(UpdateXML(UpdateXML(item, '/instancedescriptor/id', CONCAT('<id>', vInId, '</id>')),
                                       '/instancedescriptor/prozessversion', CONCAT('<prozessversion>', vVersion, '</prozessversion>')),
                             '/instancedescriptor/vlversion', CONCAT('<vlversion>', vVersion, '</vlversion>'));
        UPDATE instanz
           SET DescriptorXml = item,
               XmlText = CONCAT('<instanz><id>', vInId, '</id><version>', vVersion, '</version><vluniqueid>',
                                COALESCE(ExtractValue(vProcess, '/prozess/uniqueid'), ''), '</vluniqueid><name>', ExtractValue(item, '/instancedescriptor/name'),
                                '</name><instanzpunkte>',
                                REPLACE(REPLACE(vPoints, '<prozesspunkt>', CONCAT('<instanzpunkt><instanzid>', vInId, '</instanzid>')), '</prozesspunkt>', '</instanzpunkt>'),
                                '</instanzpunkte></instanz>')
         WHERE InID = vInId;
        SET created = CONCAT(created, item);
        SET i = i + 1;
    END WHILE;
    SELECT CONCAT('<instancedescriptorlist xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', created, '</instancedescriptorlist>') AS XMLText;
END //

-- An instance as Instance XML.
DROP PROCEDURE IF EXISTS p_p_chl_Select_Instanz //
CREATE PROCEDURE p_p_chl_Select_Instanz(IN InID INT)
BEGIN
    SELECT CONCAT('<instanz xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', f_chl_inner(n.XmlText, 'instanz'), '</instanz>') AS XMLText
      FROM instanz n
     WHERE n.InID = InID;
END //

-- The descriptors of the instances matching every given key (NULL keys and type 0 match all),
-- by year and id, as InstanceDescriptorList XML.
DROP PROCEDURE IF EXISTS p_p_chl_Select_Instanzen //
CREATE PROCEDURE p_p_chl_Select_Instanzen(IN InID INT, IN VlID INT, IN AuftragID INT, IN TeilauftragID INT, IN PhantasyID VARCHAR(64),
                                          IN Name VARCHAR(400), IN Jahr INT, IN Monat INT, IN Typ INT)
BEGIN
    SET SESSION group_concat_max_len = 1073741824;
    SELECT CONCAT('<instancedescriptorlist xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">',
                  COALESCE(GROUP_CONCAT(n.DescriptorXml ORDER BY n.Jahr, n.InID SEPARATOR ''), ''),
                  '</instancedescriptorlist>') AS XMLText
      FROM instanz n
     WHERE (InID IS NULL OR n.InID = InID)
       AND (VlID IS NULL OR n.VlID = VlID)
       AND (AuftragID IS NULL OR n.AuftragID = AuftragID)
       AND (TeilauftragID IS NULL OR n.TeilauftragID = TeilauftragID)
       AND (PhantasyID IS NULL OR n.PhantasyID = PhantasyID)
       AND (Name IS NULL OR n.Name = Name)
       AND (Jahr IS NULL OR n.Jahr = Jahr)
       AND (Monat IS NULL OR n.Monat = Monat)
       AND (Typ IS NULL OR Typ = 0 OR n.Typ = Typ);
END //

-- Stores the whole instance of an Instance XML; its adjusted flags and state go into its
-- descriptor.
DROP PROCEDURE IF EXISTS p_p_chl_Save_Instanz //
CREATE PROCEDURE p_p_chl_Save_Instanz(IN XMLText LONGTEXT, IN Freigabe TINYINT)
BEGIN
    DECLARE vInId INT DEFAULT CAST(ExtractValue(XMLText, '/instanz/id') AS SIGNED);
    DECLARE vInstance LONGTEXT DEFAULT CONCAT('<instanz>', f_chl_inner(XMLText, 'instanz'), '</instanz>');
    UPDATE instanz n
       SET n.XmlText = vInstance,
           n.DescriptorXml = UpdateXML(UpdateXML(n.DescriptorXml,
                                                 '/instancedescriptor/angepasstinstanz', CONCAT('<angepasstinstanz>', ExtractValue(vInstance, '/instanz/angepasstinstanz'), '</angepasstinstanz>')),
                                       '/instancedescriptor/angepasstprozess', CONCAT('<angepasstprozess>', ExtractValue(vInstance, '/instanz/angepasstprozess'), '</angepasstprozess>'))
     WHERE n.InID = vInId;
    SELECT NULL;
END //

-- Saves one instance point (Instanzpunkt XML): a point the instance has takes over the
-- rhythm of the saved one (the end marks of removed rhythm points), another is added.
DROP PROCEDURE IF EXISTS p_p_chl_Save_Instanzpunkt //
CREATE PROCEDURE p_p_chl_Save_Instanzpunkt(IN XMLText LONGTEXT)
BEGIN
    DECLARE vPoint LONGTEXT DEFAULT CONCAT('<instanzpunkt>', f_chl_inner(XMLText, 'instanzpunkt'), '</instanzpunkt>');
    DECLARE vInId INT DEFAULT CAST(ExtractValue(vPoint, '/instanzpunkt/instanzid') AS SIGNED);
    DECLARE vUid VARCHAR(64) DEFAULT ExtractValue(vPoint, '/instanzpunkt/uniqueid');
    DECLARE vInstance LONGTEXT;
    DECLARE vAt INT;
    DECLARE vStart INT;
    DECLARE vEnd INT;
    DECLARE vOld LONGTEXT;
    SET vInstance = (SELECT n.XmlText FROM instanz n WHERE n.InID = vInId);
    SET vAt = LOCATE(CONCAT('<uniqueid>', vUid, '</uniqueid>'), vInstance);
    IF vAt > 0 THEN
        SET vStart = CHAR_LENGTH(vInstance) - LOCATE(REVERSE('<instanzpunkt>'), REVERSE(vInstance), CHAR_LENGTH(vInstance) - vAt + 2) - CHAR_LENGTH('<instanzpunkt>') + 2;
        SET vEnd = LOCATE('</instanzpunkt>', vInstance, vAt) + CHAR_LENGTH('</instanzpunkt>');
        SET vOld = SUBSTRING(vInstance, vStart, vEnd - vStart);
        SET vInstance = CONCAT(SUBSTRING(vInstance, 1, vStart - 1),
                               UpdateXML(vOld, '/instanzpunkt/rhythmus', CONCAT('<rhythmus>', ExtractValue(vPoint, '/instanzpunkt/rhythmus'), '</rhythmus>')),
                               SUBSTRING(vInstance, vEnd));
    ELSE
        SET vInstance = REPLACE(vInstance, '</instanzpunkte>', CONCAT(vPoint, '</instanzpunkte>'));
    END IF;
    UPDATE instanz n SET n.XmlText = vInstance WHERE n.InID = vInId;
    SELECT NULL;
END //

-- Maps the unique ids of a ConverterItemList XML to database ids by converter type: TreeEntry
-- (tree entry id), Process (process id), ActivityProcess (id of the process point in the newest
-- version holding it), ProcessOfActivity (id of the process holding the point). Unknown ids, and
-- types this database does not hold, map to 0.
DROP PROCEDURE IF EXISTS p_p_chl_Convert_IDs //
CREATE PROCEDURE p_p_chl_Convert_IDs(IN XMLText LONGTEXT, IN ConverterType VARCHAR(64))
BEGIN
    DECLARE n INT DEFAULT f_chl_count(XMLText, 'converteritem');
    DECLARE i INT DEFAULT 1;
    DECLARE item LONGTEXT;
    DECLARE result LONGTEXT DEFAULT '';
    DECLARE vUid VARCHAR(64);
    DECLARE vId INT;
    DECLARE vProcess LONGTEXT;
    DECLARE vAt INT;
    DECLARE vStart INT;
    DECLARE vEnd INT;
    WHILE i <= n DO
        SET item = CONCAT('<converteritem>', f_chl_item(XMLText, 'converteritem', i), '</converteritem>');
        SET vUid = ExtractValue(item, '/converteritem/uniqueid');
        SET vId = NULL;
        IF ConverterType = 'TreeEntry' THEN
            SET vId = (SELECT t.TreeID FROM vorlagentree t WHERE t.UniqueID = vUid);
        ELSEIF ConverterType = 'Process' THEN
            SET vId = (SELECT v.VlID FROM vorlagen_id v WHERE v.UniqueID = vUid);
        ELSEIF ConverterType IN ('ActivityProcess', 'ProcessOfActivity') AND vUid <> '' THEN
            SELECT v.VlID, v.XmlText INTO vId, vProcess
              FROM vorlage v
             WHERE LOCATE(CONCAT('<uniqueid>', vUid, '</uniqueid>'), v.XmlText) > 0
             ORDER BY v.VlID DESC, v.Version DESC
             LIMIT 1;
            IF ConverterType = 'ActivityProcess' AND vProcess IS NOT NULL THEN
                SET vAt = LOCATE(CONCAT('<uniqueid>', vUid, '</uniqueid>'), vProcess);
                SET vStart = CHAR_LENGTH(vProcess) - LOCATE(REVERSE('<prozesspunkt>'), REVERSE(vProcess), CHAR_LENGTH(vProcess) - vAt + 2) - CHAR_LENGTH('<prozesspunkt>') + 2;
                SET vEnd = LOCATE('</prozesspunkt>', vProcess, vAt) + CHAR_LENGTH('</prozesspunkt>');
                SET vId = CAST(NULLIF(ExtractValue(SUBSTRING(vProcess, vStart, vEnd - vStart), '/prozesspunkt/id'), '') AS SIGNED);
            END IF;
            SET vProcess = NULL;
        END IF;
        SET result = CONCAT(result, UpdateXML(item, '/converteritem/id', CONCAT('<id>', COALESCE(vId, 0), '</id>')));
        SET i = i + 1;
    END WHILE;
    SELECT CONCAT('<converteritemlist xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance">', result, '</converteritemlist>') AS XMLText;
END //

DELIMITER ;
