-- Tables of the VGS (process checklists) database, for MariaDB. The program reaches them only
-- through the stored procedures of 02_procedures.sql (TORDEREL.p_p_chl_*), which take and return
-- the XML of the Torderel.VGS data classes. Load into a database named TORDEREL.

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
