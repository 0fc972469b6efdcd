-- Tables of the VGS (process checklists) database, for MariaDB. The program reaches them only
-- through the stored procedures of 02_procedures.sql (TORDEREL.p_p_chl_*), which take and return
-- the XML of the Torderel.VGS data classes. Load into a database named TORDEREL.

-- The id of each process (Vorlage), by its unique id; numbers new processes.
CREATE TABLE IF NOT EXISTS vorlagen_id (
    VlID     INT         NOT NULL AUTO_INCREMENT,
    UniqueID VARCHAR(64) NOT NULL,
    PRIMARY KEY (VlID),
    UNIQUE KEY ux_vorlagen_id_uniqueid (UniqueID)
) DEFAULT CHARSET = utf8mb4;

-- One row per process version (Vorlage); XmlText is the <prozess> element of the version.
CREATE TABLE IF NOT EXISTS vorlage (
    VlID            INT          NOT NULL,
    Version         INT          NOT NULL,
    UniqueID        VARCHAR(64)  NOT NULL,
    Status          INT          NOT NULL DEFAULT 0,
    Name            VARCHAR(400) NULL,
    Aenderungsdatum DATETIME     NULL,
    Locked          TINYINT(1)   NOT NULL DEFAULT 0,
    XmlText         LONGTEXT     NOT NULL,
    PRIMARY KEY (VlID, Version),
    KEY ix_vorlage_uniqueid (UniqueID)
) DEFAULT CHARSET = utf8mb4;

-- One row per entry of the process tree (Vorlagentree); XmlText is the <treeentry> element.
CREATE TABLE IF NOT EXISTS vorlagentree (
    TreeID   INT          NOT NULL AUTO_INCREMENT,
    UniqueID VARCHAR(64)  NOT NULL,
    XmlText  LONGTEXT     NOT NULL,
    PRIMARY KEY (TreeID),
    UNIQUE KEY ux_vorlagentree_uniqueid (UniqueID)
) DEFAULT CHARSET = utf8mb4;

-- One row per qualification; XmlText is the <qualifikation> element.
CREATE TABLE IF NOT EXISTS qualifikation (
    QuID    INT          NOT NULL AUTO_INCREMENT,
    Kuerzel VARCHAR(100) NOT NULL,
    XmlText LONGTEXT     NOT NULL,
    PRIMARY KEY (QuID),
    UNIQUE KEY ux_qualifikation_kuerzel (Kuerzel)
) DEFAULT CHARSET = utf8mb4;

-- Serialized function calls handed to a started program under a guid.
CREATE TABLE IF NOT EXISTS funktionsaufruf (
    Guid    VARCHAR(64) NOT NULL,
    XmlText LONGTEXT    NOT NULL,
    PRIMARY KEY (Guid)
) DEFAULT CHARSET = utf8mb4;

-- One row per instance (Instanz, the checklist of one client built from a process version):
-- DescriptorXml is its <instancedescriptor> element, XmlText its <instanz> element.
CREATE TABLE IF NOT EXISTS instanz (
    InID          INT          NOT NULL AUTO_INCREMENT,
    VlID          INT          NOT NULL,
    Mandant       INT          NOT NULL DEFAULT 0,
    Jahr          INT          NULL,
    Monat         INT          NULL,
    AuftragID     INT          NULL,
    TeilauftragID INT          NULL,
    PhantasyID    VARCHAR(64)  NULL,
    Name          VARCHAR(400) NULL,
    Typ           INT          NOT NULL DEFAULT 0,
    DescriptorXml LONGTEXT     NOT NULL,
    XmlText       LONGTEXT     NOT NULL,
    PRIMARY KEY (InID),
    KEY ix_instanz_vlid (VlID)
) DEFAULT CHARSET = utf8mb4;
