-- Stand-in for the ERP's MS SQL Server database: only the tables and columns that the program reads,
-- with sample data. dok_Typ 1 is a purchase receipt, 2 a sales invoice, 5 a purchase correction whose
-- position points at the corrected one through ob_DoId. A receipt's dok_MagRuch row is the series
-- that sales draw from (mr_SeriaId); dok_MagWart holds each series' price per position.
DROP TABLE IF EXISTS sl_Magazyn, sl_Kategoria, adr__Ewid, dok__Dokument, dok_Pozycja, dok_MagRuch, dok_MagWart;
CREATE TABLE sl_Magazyn (mag_Id INT PRIMARY KEY, mag_Nazwa VARCHAR(50) NOT NULL);
CREATE TABLE sl_Kategoria (kat_Id INT PRIMARY KEY, kat_Nazwa VARCHAR(50) NOT NULL);
CREATE TABLE adr__Ewid (adr_IdObiektu INT NOT NULL, adr_TypAdresu INT NOT NULL, adr_Nazwa VARCHAR(100) NOT NULL);
CREATE TABLE dok__Dokument (dok_Id INT PRIMARY KEY, dok_Typ INT NOT NULL, dok_NrPelny VARCHAR(30) NOT NULL,
  dok_NrPelnyOryg VARCHAR(30) NOT NULL, dok_DataWyst DATETIME NOT NULL, dok_PlatnikId INT NOT NULL,
  dok_MagId INT NOT NULL, dok_KatId INT NULL);
CREATE TABLE dok_Pozycja (ob_Id INT PRIMARY KEY, ob_DokHanId INT NOT NULL, ob_DoId INT NULL,
  ob_CenaNetto DECIMAL(19,4) NOT NULL, ob_WartMag DECIMAL(19,4) NOT NULL);
CREATE TABLE dok_MagRuch (mr_Id INT PRIMARY KEY, mr_SeriaId INT NOT NULL, mr_PozId INT NOT NULL, mr_Ilosc DECIMAL(19,4) NOT NULL);
CREATE TABLE dok_MagWart (mw_SeriaId INT NOT NULL, mw_PozId INT NOT NULL, mw_Cena DECIMAL(19,4) NOT NULL);

INSERT INTO sl_Magazyn VALUES (1, 'Magazyn główny'), (2, 'Magazyn pomocniczy');
INSERT INTO sl_Kategoria VALUES (1, 'Zakup towarów'), (2, 'Zakup materiałów');
INSERT INTO adr__Ewid VALUES (100, 1, 'Hurtownia Alfa'), (101, 1, 'Sklep Beta'), (102, 1, 'Firma Gamma');

-- Correction A (2010-12-15, warehouse 1, no category): price 10 to 12 on a 15-unit receipt; 6 units
-- sold at a booked 60 and 4 at 40. Sales part 20 (12 and 8), stock part 10.
-- Correction B (2010-12-20, warehouse 2, category 1): price 5 to 6 on 20 units; 8 sold at 40.
-- Sales part 8, stock part 12.
-- Correction C (2011-01-10, warehouse 1, no category): outside December 2010.
-- Correction D (2010-12-22, warehouse 2, category 2): price 7 to 9 on 10 units, none sold yet.
-- Sales part 0, stock part 20.
INSERT INTO dok__Dokument VALUES
 (1, 1, 'PZ 1/2010', '', '2010-11-02', 100, 1, NULL),
 (2, 2, 'FS 1/2010', '', '2010-11-10', 101, 1, NULL),
 (3, 2, 'FS 2/2010', '', '2010-11-20', 102, 1, NULL),
 (4, 5, 'KFZ 1/2010', 'FZ 100/2010', '2010-12-15', 100, 1, NULL),
 (5, 1, 'PZ 2/2010', '', '2010-11-05', 100, 2, 1),
 (6, 2, 'FS 3/2010', '', '2010-11-25', 101, 2, NULL),
 (7, 5, 'KFZ 2/2010', 'FZ 105/2010', '2010-12-20', 100, 2, 1),
 (8, 1, 'PZ 3/2010', '', '2010-12-01', 100, 1, NULL),
 (9, 2, 'FS 4/2010', '', '2010-12-05', 102, 1, NULL),
 (10, 5, 'KFZ 1/2011', 'FZ 108/2010', '2011-01-10', 100, 1, NULL),
 (11, 1, 'PZ 4/2010', '', '2010-12-02', 100, 2, 2),
 (12, 5, 'KFZ 3/2010', 'FZ 110/2010', '2010-12-22', 100, 2, 2);
INSERT INTO dok_Pozycja VALUES
 (11, 1, NULL, 10, 150), (12, 2, NULL, 15, 60), (13, 3, NULL, 15, 40), (14, 4, 11, 2, 0),
 (15, 5, NULL, 5, 100), (16, 6, NULL, 8, 40), (17, 7, 15, 1, 0),
 (18, 8, NULL, 20, 200), (19, 9, NULL, 30, 100), (20, 10, 18, 2, 0),
 (28, 11, NULL, 7, 70), (29, 12, 28, 2, 0);
INSERT INTO dok_MagRuch VALUES
 (21, 21, 11, 15), (22, 21, 12, 6), (23, 21, 13, 4),
 (24, 24, 15, 20), (25, 24, 16, 8),
 (26, 26, 18, 10), (27, 26, 19, 5),
 (30, 30, 28, 10);
INSERT INTO dok_MagWart VALUES (21, 11, 10), (21, 14, 12), (24, 15, 5), (24, 17, 6), (26, 18, 20), (26, 20, 22), (30, 28, 7), (30, 29, 9);
