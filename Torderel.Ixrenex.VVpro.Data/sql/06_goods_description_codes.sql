-- The codes of the goods and services of a receipt in the EU VAT refund procedure (Directive 2008/9/EC, Art. 9;
-- Implementing Regulation (EU) No 79/2012, Annex III) that the goods description dialog offers as its tree and the
-- receipt shows as text (u_vsa_GoodsDescriptionCodes): main codes "01".."10" (Art. 9) and the fuel sub-codes "01.1".."01.5"
-- (Annex III); the tree also shows further levels ("03.7", "03.7.2") where rows are added for them.
-- Load into the main database after 01_tables.sql: mysql DBNAME < 06_goods_description_codes.sql
INSERT IGNORE INTO `u_vsa_GoodsDescriptionCodes` (`Code`, `Beschreibung`) VALUES
('01', 'Kraftstoff'),
('01.1', 'Benzin'),
('01.2', 'Diesel'),
('01.3', 'Flüssiggas (LPG)'),
('01.4', 'Erdgas'),
('01.5', 'Biokraftstoff'),
('02', 'Vermietung von Beförderungsmitteln'),
('03', 'Aufwendungen für Beförderungsmittel (ohne die unter den Codes 1 und 2 erfassten Gegenstände und Dienstleistungen)'),
('04', 'Maut und Straßenbenutzungsgebühren'),
('05', 'Fahrtkosten wie Taxikosten, Kosten für die Benutzung öffentlicher Verkehrsmittel'),
('06', 'Beherbergung'),
('07', 'Speisen, Getränke und Restaurantdienstleistungen'),
('08', 'Eintrittsgelder für Messen und Ausstellungen'),
('09', 'Luxusausgaben, Ausgaben für Vergnügungen und Repräsentationsaufwendungen'),
('10', 'Sonstiges');
