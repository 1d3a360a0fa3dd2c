-- Stand-in for the accounting system's database on SQL Server: only the tables and columns that
-- the windows' queries name, its two functions, and sample data. Loaded by stubs/start-bazy.sh
-- into MariaDB, in one database named dbo so that dbo.fn...(...) resolves.
DROP DATABASE IF EXISTS dbo;
CREATE DATABASE dbo CHARACTER SET utf8mb4;
USE dbo;

CREATE TABLE sl_GrupaTw (grt_Id INT PRIMARY KEY, grt_Nazwa VARCHAR(50));
CREATE TABLE tw__Towar (tw_Id INT PRIMARY KEY, tw_Symbol VARCHAR(20), tw_Nazwa VARCHAR(50), tw_IdGrupa INT);
CREATE TABLE tw_CechaTw (cht_IdTowar INT, cht_IdCecha INT);
CREATE TABLE kh__Kontrahent (kh_Id INT PRIMARY KEY, kh_Symbol VARCHAR(20), kh_IdGrupa INT);
CREATE TABLE kh_CechaKh (ck_IdKhnt INT, ck_IdCecha INT);
CREATE TABLE adr__Ewid (adr_IdObiektu INT, adr_TypAdresu INT, adr_Nazwa VARCHAR(50));
CREATE TABLE adr_Historia (adrh_Id INT PRIMARY KEY, adrh_Nazwa VARCHAR(50));
CREATE TABLE sl_Kategoria (kat_Id INT PRIMARY KEY, kat_Nazwa VARCHAR(50), kat_Podtytul VARCHAR(50));
-- dok_MagId: the warehouse; a transfer (type 9) goes from dok_MagId to dok_OdbiorcaId.
-- dok_DoDokId: the sales document that a stock document belongs to.
CREATE TABLE dok__Dokument (dok_Id INT PRIMARY KEY, dok_Typ INT, dok_Podtyp INT, dok_NrPelny VARCHAR(30),
    dok_DataWyst DATETIME, dok_MagId INT, dok_OdbiorcaId INT, dok_PlatnikId INT, dok_OdbiorcaAdreshId INT,
    dok_DoDokId INT, dok_KatId INT);
-- A position belongs to its stock document by ob_DokMagId and to its sales document by ob_DokHanId.
CREATE TABLE dok_Pozycja (ob_Id INT PRIMARY KEY, ob_DokHanId INT, ob_DokMagId INT, ob_TowId INT,
    ob_Ilosc DECIMAL(18,4), ob_IloscMag DECIMAL(18,4), ob_Znak INT, ob_CenaNetto DECIMAL(18,2),
    ob_WartNetto DECIMAL(18,2), ob_CenaMag DECIMAL(18,2), ob_WartMag DECIMAL(18,2));

CREATE FUNCTION fnMAKE_DOKPARAM(typ INT, podtyp INT) RETURNS INT DETERMINISTIC
    RETURN typ * 65536 + podtyp;
-- The position's purchase value, as of the given date.
CREATE FUNCTION fnZestSub_KosztSpr(data DATETIME, id INT) RETURNS DECIMAL(18,2) READS SQL DATA
    RETURN (SELECT ob_WartMag FROM dok_Pozycja WHERE ob_Id = id);

INSERT INTO sl_GrupaTw VALUES (1, 'Napoje'), (2, 'Spożywcze');
INSERT INTO tw__Towar VALUES (1, 'KAWA', 'Kawa ziarnista', 1), (2, 'HERB', 'Herbata czarna', 1), (3, 'CUK', 'Cukier', 2);
INSERT INTO tw_CechaTw VALUES (1, 1);
INSERT INTO kh__Kontrahent VALUES (1, 'ALFA', 1), (2, 'BETA', 2);
INSERT INTO kh_CechaKh VALUES (1, 1);
INSERT INTO adr__Ewid VALUES (1, 1, 'Alfa Sp. z o.o.'), (2, 1, 'Beta S.A.');
INSERT INTO adr_Historia VALUES (1, 'Alfa Sp. z o.o.'), (2, 'Beta S.A.'), (3, 'Hurtownia Gamma');
INSERT INTO sl_Kategoria VALUES (1, 'Sprzedaż', 'towary');

-- Types: 2 sales invoice, 6 its correction, 10 receipt, 11 issue, 9 transfer.
INSERT INTO dok__Dokument VALUES
    (1, 10, 0, 'PZ 1/12/2023', '2023-12-10', 1, NULL, NULL, 3, NULL, NULL),
    (2, 2, 0, 'FS 1/12/2023', '2023-12-15', 1, 1, 1, 1, NULL, 1),
    (3, 11, 0, 'WZ 1/12/2023', '2023-12-15', 1, 1, 1, 1, 2, 1),
    (4, 10, 0, 'PZ 1/01/2024', '2024-01-01', 1, NULL, NULL, 3, NULL, NULL),
    (5, 9, 0, 'MM 1/01/2024', '2024-01-10', 1, 2, NULL, NULL, NULL, NULL),
    (6, 2, 0, 'FS 1/01/2024', '2024-01-15', 1, 1, 1, 1, NULL, 1),
    (7, 11, 0, 'WZ 1/01/2024', '2024-01-15', 1, 1, 1, 1, 6, 1),
    (8, 11, 0, 'WZ 2/01/2024', '2024-01-20', 1, 2, 2, 2, NULL, 1),
    (9, 2, 0, 'FS 2/01/2024', '2024-01-31', 1, 2, 2, 2, NULL, 1),
    (10, 11, 0, 'WZ 3/01/2024', '2024-01-31', 1, 2, 2, 2, 9, 1),
    (11, 10, 0, 'PZ 1/02/2024', '2024-02-02', 1, NULL, NULL, 3, NULL, NULL),
    (12, 9, 0, 'MM 2/01/2024', '2024-01-25', 2, 1, NULL, NULL, NULL, NULL),
    (13, 6, 0, 'KFS 1/01/2024', '2024-01-20', 1, 1, 1, 1, NULL, 1);

INSERT INTO dok_Pozycja VALUES
    (1, NULL, 1, 1, 10, 10, 1, 0, 0, 20, 200),
    (2, NULL, 1, 3, 50, 50, 1, 0, 0, 3, 150),
    (3, 2, 3, 1, 2, 2, 1, 30, 60, 20, 40),
    (4, NULL, 4, 1, 5, 5, 1, 0, 0, 22, 110),
    (5, NULL, 5, 1, 3, 3, 1, 0, 0, 20, 60),
    (6, 6, 7, 1, 4, 4, 1, 30, 120, 20, 80),
    (7, 6, 7, 3, 10, 10, 1, 5, 50, 3, 30),
    (8, 6, 7, 2, 1, 1, 1, 0, 0, 5, 5),
    (9, NULL, 8, 1, 1, 1, 1, 0, 0, 22, 22),
    (10, 9, 10, 1, 2, 2, 1, 35, 70, 22, 44),
    (11, NULL, 11, 1, 10, 10, 1, 0, 0, 21, 210),
    (12, NULL, 12, 1, 1, 1, 1, 0, 0, 20, 20),
    (13, 13, NULL, 1, 1, 1, -1, 30, 30, 20, 20);
