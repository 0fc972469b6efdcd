-- Tables of the template manager's data layer (Torderel.IXRENEX.Data.EGSDataManager) for MariaDB.
-- Load into the database of the connection "Torderel.IXRENEX.Data.TORDEREL".
-- Firm-wide filing: own templates ("MUV" contracts, "MUB" letters, "ezf" contract assistant files)
-- and own sources ("QEL"); one document and one file per filing entry.
CREATE TABLE IF NOT EXISTS Ablage_Kanzleiweit (
  IdAblageKanzleiweit INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ArtAblage INT NOT NULL DEFAULT 0,
  Bezeichnung VARCHAR(255) NULL,
  DatAenderung DATETIME NULL,
  Notiz TEXT NULL,
  ProgVersion VARCHAR(20) NULL
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS Dokumente_Kanzleiweit (
  IdAblageKanzleiweit INT NOT NULL PRIMARY KEY,
  ArtDokument VARCHAR(10) NOT NULL,
  DokFormat VARCHAR(10) NOT NULL DEFAULT '',
  DokOrgGUId VARCHAR(40) NULL,
  DokumentInhalt LONGBLOB NULL,
  Stand VARCHAR(20) NULL,
  Rechtsgebiet VARCHAR(40) NULL,
  Quelle VARCHAR(255) NULL,
  CONSTRAINT FK_Dokumente_Ablage_Kanzleiweit FOREIGN KEY (IdAblageKanzleiweit) REFERENCES Ablage_Kanzleiweit (IdAblageKanzleiweit)
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS DokBinary_Kanzleiweit (
  IdAblageKanzleiweit INT NOT NULL PRIMARY KEY,
  BinaryValue LONGBLOB NULL,
  BinaryPath VARCHAR(1024) NULL,
  CONSTRAINT FK_DokBinary_Ablage_Kanzleiweit FOREIGN KEY (IdAblageKanzleiweit) REFERENCES Ablage_Kanzleiweit (IdAblageKanzleiweit)
) CHARACTER SET utf8mb4;

-- Clients, their consultation cases, and the calculations filed in a case.
CREATE TABLE IF NOT EXISTS Mandant (
  IdMandant INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  AnwSpezBeraternummer INT NOT NULL DEFAULT 0,
  AnwSpezMandantennummer INT NOT NULL DEFAULT 0,
  MandantZentral INT NOT NULL DEFAULT 0,
  ProgNummer INT NOT NULL DEFAULT 0,
  SddMandantGUId VARCHAR(40) NOT NULL
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS Beratungsanlass (
  IdBeratungsanlassIntern INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  IdBeratungsanlass INT NOT NULL,
  IdMandant INT NOT NULL,
  AngelegtAM DATETIME NULL,
  BeratungsanlassStatus VARCHAR(20) NULL,
  FallBezeichnung VARCHAR(255) NULL,
  CONSTRAINT FK_Beratungsanlass_Mandant FOREIGN KEY (IdMandant) REFERENCES Mandant (IdMandant)
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS Ablage (
  IdAblage INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ArtAblage INT NOT NULL DEFAULT 1,
  Bezeichnung VARCHAR(255) NULL,
  DatAenderung DATETIME NULL,
  IdBeratungsanlassIntern INT NOT NULL,
  Notiz TEXT NULL,
  ProgVersion VARCHAR(20) NULL
) CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS Berechnungen (
  IdAblage INT NOT NULL PRIMARY KEY,
  Kalenderjahr SMALLINT NOT NULL DEFAULT 0,
  MdtNummer INT NOT NULL DEFAULT -1,
  MdtVorname VARCHAR(255) NULL,
  MdtNachname VARCHAR(255) NULL,
  Eingabewerte LONGTEXT NULL,
  ArtBerechnung VARCHAR(10) NULL,
  BerechnungenStatus VARCHAR(10) NULL,
  BerechnungsVersion VARCHAR(10) NULL,
  CONSTRAINT FK_Berechnungen_Ablage FOREIGN KEY (IdAblage) REFERENCES Ablage (IdAblage)
) CHARACTER SET utf8mb4;
