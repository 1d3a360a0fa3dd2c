-- The program's own view: one row per position of a sales document. SzczegolyPozycji reads it.
CREATE VIEW vwTworZstSprzEX AS
SELECT dok_Id, dok_DataWyst, dok_MagId, dok_OdbiorcaId,
    dbo.fnMAKE_DOKPARAM(dok_Typ, dok_Podtyp) AS TypDlugi,
    ob_Id, ob_TowId, ob_Ilosc, ob_IloscMag, ob_Znak, ob_WartNetto
FROM dok__Dokument
INNER JOIN dok_Pozycja ON ob_DokHanId = dok_Id;
