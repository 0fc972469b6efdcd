-- The lock table of the locking system that VGMDataManager reads (GetNextSperrId, GetAnwendTeilId)
-- with the SQL it names: TORDEREL.u_LOCK_Sperren, i.e. the table u_LOCK_Sperren of the database
-- TORDEREL on the server of the connection "Torderel.IXRENEX.Data.Trafo". Loaded by root.
CREATE DATABASE IF NOT EXISTS TORDEREL CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS TORDEREL.u_LOCK_Sperren (
  SperrID INT NOT NULL PRIMARY KEY,
  AnwendTeilID SMALLINT NOT NULL,
  Komponente VARCHAR(50) NULL,
  Begriff1 VARCHAR(255) NULL,
  Begriff2 VARCHAR(255) NULL,
  Begriff3 VARCHAR(255) NULL,
  Begriff4 VARCHAR(255) NULL,
  Benutzer VARCHAR(255) NULL,
  Arbeitsplatz VARCHAR(255) NULL,
  Angelegt DATETIME NULL
) CHARACTER SET utf8mb4;
