-- The version table of the data path's database that the configuration component reads (DbVersionAccessor) and
-- the conversion steps write (Torderel.Ixrenex.VVpro.ExternalComponents/DimitraData.xml: versionTable, versionName): TORDEREL.u_dgp_verwaltung_komponente,
-- in MariaDB the table of the database TORDEREL. A database made with Torderel.Ixrenex.VVpro.Data/sql has the data
-- version 008, the version the program expects. Loaded by root.
CREATE DATABASE IF NOT EXISTS TORDEREL CHARACTER SET utf8mb4;

CREATE TABLE IF NOT EXISTS TORDEREL.u_dgp_verwaltung_komponente (
  name VARCHAR(64) NOT NULL,
  version VARCHAR(16) NOT NULL
) CHARACTER SET utf8mb4;

INSERT INTO TORDEREL.u_dgp_verwaltung_komponente (name, version)
SELECT 'VVPRO_Version', '008' FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM TORDEREL.u_dgp_verwaltung_komponente WHERE name = 'VVPRO_Version');
