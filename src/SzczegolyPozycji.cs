/*
 * Shows the sales documents behind one row of a summary: a read-only grid of documents or
 * positions for a chosen product, customer, or both, with a one-row totals grid beneath it. The
 * caller fills the public m_ fields first, because the Load event calls RefreshGrid at once.
 * RefreshGrid picks a detail query and a matching totals query by m_nTypZest, fills their
 * placeholders from those fields, runs both through Sql.TableFromQuery on _sqlConn and binds them.
 * It then formats the columns and writes the title labels. The totals grid has no headers, and its
 * column widths follow the detail grid by column name whenever a detail column is resized.
 */
using InsERT;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Tworsoft.Forms;
using Tworsoft.Grid;

namespace SprzedazWOkresachTS
{
    public class SzczegolyPozycji : TworForm
    {
        /// <summary>
        /// When this is null, double-clicking a row shows a message instead of opening the
        /// document.
        /// </summary>
        public InsERT.Subiekt m_Subiekt;
        /// <summary>
        /// Chooses both the query pair in RefreshGrid and the title wording in UstawTytul; a value
        /// outside 1 to 3 matches no case in either switch.
        /// </summary>
        public int m_nTypZest = 1; //1 - towar, 2 - kontrahent, 3 - kontrahent & towar
        /// <summary>
        /// Each ...ListaIdow string is pasted straight after an SQL "in", so it must be a
        /// parenthesized id list such as "(4,9)". A list containing -1, such as "(-1)", turns that
        /// filter off. The plain-named strings are only display text for the title. The lists must
        /// be non-null before RefreshGrid runs, since it calls ToString on them.
        /// </summary>
        public string m_strTowar, m_strMagazyn, m_strMagazynListaIdow, m_strKontrahent, m_strGrupaKhListaIdow, m_strGrupaKh, m_strGrupaTwListaIdow, m_strGrupaTw,
                        m_strCechaKhListaIdow, m_strCechaKh, m_strCechaTwListaIdow, m_strCechaTw;
        /// <summary>
        /// Pasted as plain integers into the tw_Id and kh_Id conditions: type 1 uses only the
        /// product id, type 2 only the customer id, and type 3 both.
        /// </summary>
        public int m_nIdTowaru, m_nIdKontrahenta;
        /// <summary>
        /// Within this form it is read only by UstawTytul, to choose the corrections suffix on the
        /// second title line.
        /// </summary>
        public bool m_bKorekty;
        /// <summary>
        /// m_strTypDok goes inside "TypDlugi IN (...)", so it must be a comma-separated list of SQL
        /// literals. The date condition carries its own #DATA_OD# and #DATA_DO# placeholders, which
        /// RefreshGrid fills after inserting it, so a replacement condition may use them too.
        /// </summary>
        public string m_strTypDok, m_strRozbudowanyWarunekDaty = "VW.dok_DataWyst>='#DATA_OD#' AND VW.dok_DataWyst<='#DATA_DO#'";
        /// <summary>
        /// Formatted as yyyyMMdd for the SQL and as yyyy-MM-dd for the title; m_dtDataDo is also
        /// the date passed to fnZestSub_KosztSpr for the purchase cost.
        /// </summary>
        public DateTime m_dtDataOd, m_dtDataDo;

        private System.ComponentModel.IContainer components = null;
        private Tworsoft.Grid.TworGrid porownGrid;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTytul;
        private System.Windows.Forms.Label lblTytul2;
        private System.Windows.Forms.LinkLabel lblCopy;
        /// <summary>
        /// One-row strip under porownGrid that holds the totals from the ...Sum query.
        /// </summary>
        private Tworsoft.Grid.TworGrid sumaGrid;

        /// <summary>
        /// Customer totals: a single 'Razem' row with a null Data, so its columns match the detail
        /// grid minus dok_Id. Each line is multiplied by ob_Znak before summing. Marża is (net −
        /// cost) / net × 100, or 0 when net sums to 0; for example, net 200 and cost 150 give 25.
        /// </summary>
        private string m_strBaseSqlKontrahentSum = "SELECT  \n'Razem' As [Dokument],  \nnull As [Data],  \nSUM( ob_IloscMag * ob_Znak ) as [Ilość] ,         \nSUM( ob_WartNetto * ob_Znak ) as [Wartość netto],        \nSUM( dbo.fnZestSub_KosztSpr('#DATA_DO#', ob_Id)*ob_Znak ) as [Wartość w cenach zakupu],          \nCASE WHEN SUM( ob_WartNetto * ob_Znak ) <> 0 THEN" +
            "  SUM( (ob_WartNetto * ob_Znak) - dbo.fnZestSub_KosztSpr('#DATA_DO#', ob_Id)*ob_Znak ) / SUM( ob_WartNetto * ob_Znak ) * 100  ELSE 0 END as [Marża]          \nFROM        \nvwTworZstSprzEX VW   \nINNER JOIN tw__Towar ON tw_Id = ob_TowId    \nINN" +
            "ER JOIN dok__Dokument DOK ON DOK.dok_Id = VW.dok_Id  \nLEFT JOIN kh__Kontrahent ON kh_Id = VW.dok_OdbiorcaId    \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1        \nLEFT JOIN sl_GrupaTw ON tw_IdGrupa = grt_Id " +
            "   \nWHERE (tw_IdGrupa in #GRUPA_TW# OR -1 in #GRUPA_TW#  )   \nAND (tw_Id in (SELECT cht_IdTowar FROM tw_CechaTw WHERE cht_IdCecha in #CECHA_TW#) OR -1 in #CECHA_TW#  ) AND (#WARUNEK_DATY# )    \nAND (TypDlugi IN (#TYP_DOK#) )   \nAN" +
            "D (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN#  )   \nAND kh_Id = #ID_KONTRAHENTA#   ";

        /// <summary>
        /// Customer detail: one row per document, summing that document's positions. The rows are
        /// filtered by product group, product feature, date, document type and warehouse for the
        /// customer in #ID_KONTRAHENTA#. The first column, dok_Id, is hidden by UstawKolumny and
        /// read by the double-click handler.
        /// </summary>
        private string m_strBaseSqlKontrahent = "SELECT  \nVW.dok_Id,  \nDOK.dok_NrPelny As [Dokument],  \nDOK.dok_DataWyst As [Data],  \nSUM( ob_IloscMag * ob_Znak ) as [Ilość] ,         \nSUM( ob_WartNetto * ob_Znak ) as [Wartość netto],        \nSUM( dbo.fnZestSub_KosztSpr('#DATA_DO#', ob_Id)*ob_Znak ) as [Wartość w cenach zakupu],          \nCASE WHEN SUM( ob_WartNetto * ob_Znak ) <>" +
            " 0 THEN  SUM( (ob_WartNetto * ob_Znak) - dbo.fnZestSub_KosztSpr('#DATA_DO#', ob_Id)*ob_Znak ) / SUM( ob_WartNetto * ob_Znak ) * 100  ELSE 0 END as [Marża]          \nFROM        \nvwTworZstSprzEX VW   \nINNER JOIN tw__Towar ON tw_Id = ob_TowId    " +
            "\nINNER JOIN dok__Dokument DOK ON DOK.dok_Id = VW.dok_Id  \nLEFT JOIN kh__Kontrahent ON kh_Id = VW.dok_OdbiorcaId    \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1        \nLEFT JOIN sl_GrupaTw ON tw_IdGrupa = grt_Id " +
            "   \nWHERE (tw_IdGrupa in #GRUPA_TW# OR -1 in #GRUPA_TW#  )   \nAND (tw_Id in (SELECT cht_IdTowar FROM tw_CechaTw WHERE cht_IdCecha in #CECHA_TW#) OR -1 in #CECHA_TW# ) AND (#WARUNEK_DATY# )    \nAND (TypDlugi IN (#TYP_DOK#) )   \nAN" +
            "D (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN# )   \nAND kh_Id = #ID_KONTRAHENTA#   \nGROUP BY adr_Nazwa,kh_Symbol,kh_Id ,VW.dok_Id,DOK.dok_NrPelny,Dok.dok_DataWyst  \nORDER BY DOK.dok_DataWyst,VW.dok_Id ";


        /// <summary>
        /// Customer-and-product detail: one row per position rather than per document, so a
        /// document with two lines of the product appears twice. It adds Cena netto and needs no
        /// group or feature filters, because both ids are fixed.
        /// </summary>
        private string m_strBaseSqlKontrahentTowar = "SELECT  \nVW.dok_Id, \nD.dok_NrPelny As [Dokument], \nVW.dok_DataWyst As [Data], \n--tw_Id,IsNull(tw_Nazwa,'(usługa jednorazowa)') As [Towar],      \n--tw_Symbol As [Symbol], \nVW.ob_Ilosc*VW.ob_Znak As [Ilość], \nob_CenaNetto As [Cena netto], \nVW.ob_WartNetto*V" +
            "W.ob_Znak As [Wartość netto], \n--VW.ob_WartMag*VW.ob_Znak As [Wartość w cenach zakupu], \ndbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak  As [Wartość w cenach zakupu], \nCASE WHEN (VW.ob_WartNetto*VW.ob_Znak) <> 0 THEN ((VW.ob_WartNetto*VW.ob_Znak) - dbo.fnZestSub_KosztSp" +
            "r('#DATA_DO#', VW.ob_Id)*VW.ob_Znak )/ \n(VW.ob_WartNetto*VW.ob_Znak)*100 ELSE 0 END As [Marża] \nFROM       \nvwTworZstSprzEX VW INNER JOIN tw__Towar ON tw_Id = ob_TowId   \nINNER JOIN dok__Dokument D ON VW.dok_Id = D.dok_Id" +
            " \nINNER JOIN dok_Pozycja POZ ON VW.ob_Id = POZ.ob_Id \nLEFT JOIN kh__Kontrahent ON kh_Id = VW.dok_OdbiorcaId   \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1       \nLEFT JOIN sl_GrupaTw ON tw_IdGrupa = grt_Id   \nWHE" +
            "RE  \ntw_Id = #ID_TOWARU#   \nAND kh_Id = #ID_KONTRAHENTA#   \nAND (#WARUNEK_DATY# )   \nAND (TypDlugi IN (#TYP_DOK#) )  \nAND (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN#  ) \nORDER BY VW.dok_DataWyst,VW.d" +
            "ok_Id ";

        /// <summary>
        /// Totals for the query above. Cena netto here is a weighted average, total net over total
        /// quantity: 300 over 4 gives 75, and the result is 0 when the quantity sums to 0.
        /// </summary>
        private string m_strBaseSqlKontrahentTowarSum = "SELECT  \n'Razem' As [Dokument], \nnull As [Data], \n--tw_Id,IsNull(tw_Nazwa,'(usługa jednorazowa)') As [Towar],      \n--tw_Symbol As [Symbol], \nSUM(VW.ob_Ilosc*VW.ob_Znak) As [Ilość], " +
            "\nCASE WHEN SUM(VW.ob_Ilosc*VW.ob_Znak) <> 0 THEN SUM(VW.ob_WartNetto*VW.ob_Znak) / SUM(VW.ob_Ilosc*VW.ob_Znak) ELSE 0 END  As [Cena netto], \nSUM(VW.ob_WartNetto*VW.ob_Znak) As [Wartość netto], \n--VW.ob_WartMag*VW.ob_Znak As [Wartość w cen" +
            "ach zakupu], \nSUM(dbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak ) As [Wartość w cenach zakupu], \nCASE WHEN SUM(VW.ob_WartNetto*VW.ob_Znak) <> 0 THEN (SUM(VW.ob_WartNetto*VW.ob_Znak) - SUM(dbo.fnZestSub_KosztSpr('#DAT" +
            "A_DO#', VW.ob_Id)*VW.ob_Znak ))/ \nSUM(VW.ob_WartNetto*VW.ob_Znak)*100 ELSE 0 END As [Marża] \nFROM       \nvwTworZstSprzEX VW INNER JOIN tw__Towar ON tw_Id = ob_TowId   \nINNER JOIN dok__Dokument D ON VW.dok_Id = D." +
            "dok_Id \nINNER JOIN dok_Pozycja POZ ON VW.ob_Id = POZ.ob_Id \nLEFT JOIN kh__Kontrahent ON kh_Id = VW.dok_OdbiorcaId   \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1       \nLEFT JOIN sl_Grup" +
            "aTw ON tw_IdGrupa = grt_Id   \nWHERE  \ntw_Id = #ID_TOWARU#   \nAND kh_Id = #ID_KONTRAHENTA#   \nAND (#WARUNEK_DATY# )   \nAND (TypDlugi IN (#TYP_DOK#) )  \nAND (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN#  ) ";

        /// <summary>
        /// Product detail: one row per position of #ID_TOWARU#, filtered by customer group and
        /// customer feature instead of product ones, and ordered by name, date and document id.
        /// </summary>
        private string m_strBaseSqlTowar = "SELECT  \nVW.dok_Id, \nD.dok_NrPelny As [Dokument], \nVW.dok_DataWyst As [Data], \n--tw_Id,IsNull(tw_Nazwa,'(usługa jednorazowa)') As [Towar],      \n--tw_Symbol As [Symbol], \nVW.ob_Ilosc*VW.ob_Znak As [Ilość], \nob_Ce" +
            "naNetto  As [Cena netto], \nVW.ob_WartNetto*VW.ob_Znak As [Wartość netto], \n--VW.ob_WartMag*VW.ob_Znak As [Wartość w cenach zakupu], \ndbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak  As [Wartość w cenach zakupu], \nCASE WHEN (VW.ob" +
            "_WartNetto*VW.ob_Znak) <> 0 THEN ((VW.ob_WartNetto*VW.ob_Znak) - dbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak )/ \n(VW.ob_WartNetto*VW.ob_Znak)*100 ELSE 0 END As [Marża] " +
            "\nFROM       \nvwTworZstSprzEX VW INNER JOIN tw__Towar ON tw_Id = ob_TowId   \nINNER JOIN dok__Dokument D ON VW.dok_Id = D.dok_Id \nINNER JOIN dok_Pozycja POZ ON VW.ob_Id = POZ.ob_Id \nLEFT JOIN kh__Kontrahen" +
            "t ON kh_Id = VW.dok_OdbiorcaId   \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1       \nLEFT JOIN sl_GrupaTw ON tw_IdGrupa = grt_Id   \nWHERE  \ntw_Id = #ID_TOWARU#   \nAND (kh_IdGrupa in #" +
            "GRUPA_KH# OR -1 in #GRUPA_KH# )       \nAND (kh_Id in (SELECT ck_IdKhnt FROM kh_CechaKh WHERE ck_IdCecha in #CECHA_KH#) OR -1 in #CECHA_KH# )  \nAND (#WARUNEK_DATY# )   \nAND (TypDlugi IN (#TYP_DOK#) )  " +
            "\nAND (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN# ) \nORDER BY tw_Nazwa ,VW.dok_DataWyst,VW.dok_Id ";

        /// <summary>
        /// Totals for the product detail, with the same weighted price and margin rules as the
        /// customer-and-product totals.
        /// </summary>
        private string m_strBaseSqlTowarSum = "SELECT  \n'Razem' As [Dokument], \nnull As [Data], \n--tw_Id,IsNull(tw_Nazwa,'(usługa jednorazowa)') As [Towar],      \n--tw_Symbol As [Symbol], " +
            "\nSum(VW.ob_Ilosc*VW.ob_Znak) As [Ilość], \nCASE WHEN SUM(VW.ob_Ilosc*VW.ob_Znak) <> 0 THEN SUM(VW.ob_WartNetto*VW.ob_Znak) / SUM(VW.ob_Ilosc*VW.ob_Znak) ELSE 0 END  As [Cena netto], \nsum(VW.ob_WartNetto*VW.ob_Znak) As [War" +
            "tość netto], \n--VW.ob_WartMag*VW.ob_Znak As [Wartość w cenach zakupu], \nSum(dbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak)  As [Wartość w cenach zakupu], \nCASE WHEN sum(V" +
            "W.ob_WartNetto*VW.ob_Znak) <> 0 THEN (sum(VW.ob_WartNetto*VW.ob_Znak) - sum(dbo.fnZestSub_KosztSpr('#DATA_DO#', VW.ob_Id)*VW.ob_Znak ))/ \nsum(VW.ob_WartNetto*VW.ob_Znak)*100 ELSE 0 END As [Marża] \nFRO" +
            "M       \nvwTworZstSprzEX VW INNER JOIN tw__Towar ON tw_Id = ob_TowId   \nINNER JOIN dok__Dokument D ON VW.dok_Id = D.dok_Id \nINNER JOIN dok_Pozycja POZ ON VW.ob_Id = POZ.ob_Id \nLEFT JOIN kh__Kontrahent ON kh_Id = VW.dok_OdbiorcaId   \nLEFT JOIN adr__Ewid ON adr_IdObiektu = kh_Id and adr_TypAdresu = 1       \nLEFT JOIN sl_GrupaTw ON tw_IdGrupa = grt_Id   \nWHERE  \ntw_Id = #ID_TOWARU#   \nAND (kh_IdGrupa in #GRUPA_KH# OR -1 in #GRUPA_KH#  )       \nAND (kh_Id in (SELECT ck_IdKhnt FROM kh_CechaKh WHERE ck_IdCecha in #CECHA_KH#) OR -1 in #CECHA_KH#  )  \nAND (#WARUNEK_DATY# )   \nAND (TypDlugi IN (#TYP_DOK#) )  \nAND (VW.dok_MagId in #MAGAZYN# OR -1 in #MAGAZYN#  ) ";

        /// <summary>
        /// Only sets up the form; nothing is queried until Load.
        /// </summary>
        public SzczegolyPozycji()
        {
            _strFormName = "SzczegolyPozycji";
            InitializeComponent();
        }

        /// <summary>
        /// Builds both SQL strings from the templates, runs them and rebinds both grids on each
        /// call. Any exception from these steps, including one from a null id list, is shown as a
        /// single error message, and the steps after the failing one do not run.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                string strCmd = "", strCmdSum = "";
                switch (m_nTypZest)
                {
                    case 1:
                        // towar
                        strCmd = m_strBaseSqlTowar;
                        strCmdSum = m_strBaseSqlTowarSum;
                        break;
                    case 2:
                        // kontrahent
                        strCmd = m_strBaseSqlKontrahent;
                        strCmdSum = m_strBaseSqlKontrahentSum;
                        break;
                    case 3:
                        // kontrahent & towar
                        strCmd = m_strBaseSqlKontrahentTowar;
                        strCmdSum = m_strBaseSqlKontrahentTowarSum;
                        break;
                }

                // Every placeholder is replaced in both strings. A placeholder absent from the
                // chosen template leaves the string unchanged, so one set of substitutions serves
                // all three query pairs.
                strCmd = strCmd.Replace("#ID_TOWARU#", m_nIdTowaru.ToString());
                strCmd = strCmd.Replace("#ID_KONTRAHENTA#", m_nIdKontrahenta.ToString());
                strCmd = strCmd.Replace("#GRUPA_TW#", m_strGrupaTwListaIdow.ToString());
                strCmd = strCmd.Replace("#CECHA_TW#", m_strCechaTwListaIdow.ToString());
                strCmd = strCmd.Replace("#GRUPA_KH#", m_strGrupaKhListaIdow.ToString());
                strCmd = strCmd.Replace("#CECHA_KH#", m_strCechaKhListaIdow.ToString());
                strCmd = strCmd.Replace("#MAGAZYN#", m_strMagazynListaIdow.ToString());
                // This must come before the #DATA_OD# and #DATA_DO# replacements, because the
                // inserted condition itself contains those placeholders; in the reverse order they
                // would reach SQL unfilled.
                strCmd = strCmd.Replace("#WARUNEK_DATY#", m_strRozbudowanyWarunekDaty);
                // yyyyMMdd gives eight digits with no separators, which the templates wrap in
                // quotes.
                strCmd = strCmd.Replace("#DATA_OD#", m_dtDataOd.ToString("yyyyMMdd"));
                strCmd = strCmd.Replace("#DATA_DO#", m_dtDataDo.ToString("yyyyMMdd"));
                strCmd = strCmd.Replace("#TYP_DOK#", m_strTypDok);

                strCmdSum = strCmdSum.Replace("#ID_TOWARU#", m_nIdTowaru.ToString());
                strCmdSum = strCmdSum.Replace("#ID_KONTRAHENTA#", m_nIdKontrahenta.ToString());
                strCmdSum = strCmdSum.Replace("#GRUPA_TW#", m_strGrupaTwListaIdow.ToString());
                strCmdSum = strCmdSum.Replace("#CECHA_TW#", m_strCechaTwListaIdow.ToString());
                strCmdSum = strCmdSum.Replace("#GRUPA_KH#", m_strGrupaKhListaIdow.ToString());
                strCmdSum = strCmdSum.Replace("#CECHA_KH#", m_strCechaKhListaIdow.ToString());
                strCmdSum = strCmdSum.Replace("#MAGAZYN#", m_strMagazynListaIdow.ToString());
                strCmdSum = strCmdSum.Replace("#WARUNEK_DATY#", m_strRozbudowanyWarunekDaty);
                strCmdSum = strCmdSum.Replace("#DATA_OD#", m_dtDataOd.ToString("yyyyMMdd"));
                strCmdSum = strCmdSum.Replace("#DATA_DO#", m_dtDataDo.ToString("yyyyMMdd"));
                strCmdSum = strCmdSum.Replace("#DATA_DO#", m_dtDataDo.ToString("yyyyMMdd"));
                strCmdSum = strCmdSum.Replace("#TYP_DOK#", m_strTypDok);

                // Both tables are bound before UstawKolumny runs, because it looks up columns by
                // name and index in each grid.
                DataTable dt = Tworsoft.DBUtils.Sql.TableFromQuery(strCmd, _sqlConn);
                porownGrid.DataSource = dt;

                DataTable dtSum = Tworsoft.DBUtils.Sql.TableFromQuery(strCmdSum, _sqlConn);
                sumaGrid.DataSource = dtSum;

                UstawKolumny();
                UstawTytul();
            }
            catch (Exception ex)
            {
                Tworsoft.Utlis.ShowError("Wystąpił błąd: " + ex.Message);
            }
        }

        /// <summary>
        /// Sets the window caption and two labels from the display strings. The corrections suffix
        /// is appended in every case, including type 3, where the second line starts empty.
        /// </summary>
        private void UstawTytul()
        {
            string strRes1 = "", strRes2 = "";
            switch (m_nTypZest)
            {
                case 1:
                    // towar
                    this.Text = m_strTowar;
                    strRes1 = m_strTowar + " sprzedaż od: " + m_dtDataOd.ToString("yyyy-MM-dd") +
                                " do: " + m_dtDataDo.ToString("yyyy-MM-dd") + ", magazyn: " + m_strMagazyn;
                    strRes2 = "grupa kontrahentów: " + m_strGrupaKh + ", cecha kontrahentów: " + m_strCechaKh;
                    break;
                case 2:
                    // kontrahent
                    this.Text = m_strKontrahent;
                    strRes1 = m_strKontrahent + " sprzedaż od " + m_dtDataOd.ToString("yyyy-MM-dd") +
                                " do " + m_dtDataDo.ToString("yyyy-MM-dd") + ", magazyn: " + m_strMagazyn;
                    strRes2 = "grupa towarów: " + m_strGrupaTw + ", cecha towarów: " + m_strCechaTw;
                    break;
                case 3:
                    // kontrahent & towar
                    this.Text = m_strKontrahent + " " + m_strTowar;
                    strRes1 = m_strKontrahent + " " + m_strTowar + ", sprzedaż od " + m_dtDataOd.ToString("yyyy-MM-dd") +
                                " do " + m_dtDataDo.ToString("yyyy-MM-dd") + ", magazyn: " + m_strMagazyn;
                    strRes2 = "";
                    break;
            }
            if (m_bKorekty)
                strRes2 += ", z uwzględnieniem korekt";
            else
                strRes2 += ", bez korekt";


            lblTytul.Text = strRes1;
            lblTytul2.Text = strRes2;

        }

        /// <summary>
        /// Detail columns 0 to 2 are dok_Id, Dokument and Data, so number formatting starts at
        /// index 3. The totals have no dok_Id, so theirs starts at index 2. Reordering a SELECT
        /// list would shift these indexes. "n2" shows two decimals with group separators.
        /// </summary>
        private void UstawKolumny()
        {
            porownGrid.Columns["dok_Id"].Visible = false;
            for (int i = 3; i < porownGrid.Columns.Count; i++)
            {
                porownGrid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                porownGrid.Columns[i].DefaultCellStyle.Format = "n2";
            }

            for (int i = 2; i < sumaGrid.Columns.Count; i++)
            {
                sumaGrid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                sumaGrid.Columns[i].DefaultCellStyle.Format = "n2";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SzczegolyPozycji_Load(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        private void CreateTitle()
        {
        }

        /// <summary>
        /// Opens the document behind a detail row through m_Subiekt.
        /// </summary>
        private void porownGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index comes from a double-click on the header row, which holds no document.
            if (e.RowIndex < 0)
            {
                return;
            }

            if(m_Subiekt == null)
            {
                Tworsoft.Utlis.ShowInfo("Ta funkcjonalność wymaga aktywnej Sfery do Subiekta GT");
                return;
            }
            try
            {                
                // Reads the hidden dok_Id column; the cast expects an int, and any failure here or
                // in loading is caught below.
                int nIdDokumentu = (int)porownGrid.Rows[e.RowIndex].Cells["dok_Id"].Value;
                // Loads the document by id through SuDokumentyManager.Wczytaj, then shows it with
                // Wyswietl.
                SuDokument suDokument = (SuDokument)m_Subiekt.SuDokumentyManager.Wczytaj(nIdDokumentu);
                suDokument.Wyswietl(true);
            }
            catch (Exception ex)
            {
                Tworsoft.Utlis.ShowError("Wystąpił błąd: " + ex.Message);
            }
        }

        private void lblCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies only the detail grid; the totals row is not included.
            porownGrid.copyToClipboard();
        }

        /// <summary>
        /// Compares every pair of columns by Name and gives each totals column the width of its
        /// same-named detail column; dok_Id has no counterpart. Because sumaGrid hides its headers
        /// and disallows resizing, this keeps each total under its heading.
        /// </summary>
        private void DostosujKolumny()
        {
            foreach (DataGridViewColumn kolumna in porownGrid.Columns)
            {
                foreach (DataGridViewColumn kolumnaSumy in sumaGrid.Columns)
                {
                    if (kolumna.Name == kolumnaSumy.Name)
                    {
                        kolumnaSumy.Width = kolumna.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Rerun after each detail column width change so the totals strip stays aligned.
        /// </summary>
        private void porownGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DostosujKolumny();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the detail grid on top and the totals strip, copy link and close button at the
        /// bottom. It also wires the double-click, width-change, copy, close and Load handlers that
        /// drive the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SzczegolyPozycji));
            this.porownGrid = new Tworsoft.Grid.TworGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTytul = new System.Windows.Forms.Label();
            this.lblTytul2 = new System.Windows.Forms.Label();
            this.lblCopy = new System.Windows.Forms.LinkLabel();
            this.sumaGrid = new Tworsoft.Grid.TworGrid();
            ((System.ComponentModel.ISupportInitialize)(this.porownGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumaGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // porownGrid
            // 
            this.porownGrid.AllowUserToAddRows = false;
            this.porownGrid.AllowUserToDeleteRows = false;
            this.porownGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.porownGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.porownGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.porownGrid.Location = new System.Drawing.Point(12, 51);
            this.porownGrid.Name = "porownGrid";
            this.porownGrid.ReadOnly = true;
            this.porownGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.porownGrid.Size = new System.Drawing.Size(721, 289);
            this.porownGrid.TabIndex = 21;
            this.porownGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.porownGrid_CellDoubleClick);
            this.porownGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.porownGrid_ColumnWidthChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(658, 385);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 29;
            this.btnClose.Text = "Zamknij";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTytul
            // 
            this.lblTytul.AutoSize = true;
            this.lblTytul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul.Location = new System.Drawing.Point(12, 13);
            this.lblTytul.Name = "lblTytul";
            this.lblTytul.Size = new System.Drawing.Size(41, 13);
            this.lblTytul.TabIndex = 30;
            this.lblTytul.Text = "label1";
            // 
            // lblTytul2
            // 
            this.lblTytul2.AutoSize = true;
            this.lblTytul2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTytul2.Location = new System.Drawing.Point(12, 35);
            this.lblTytul2.Name = "lblTytul2";
            this.lblTytul2.Size = new System.Drawing.Size(41, 13);
            this.lblTytul2.TabIndex = 31;
            this.lblTytul2.Text = "label2";
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(12, 390);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(97, 13);
            this.lblCopy.TabIndex = 32;
            this.lblCopy.TabStop = true;
            this.lblCopy.Text = "Kopiuj do schowka";
            this.lblCopy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblCopy_LinkClicked);
            // 
            // sumaGrid
            // 
            this.sumaGrid.AllowUserToAddRows = false;
            this.sumaGrid.AllowUserToDeleteRows = false;
            this.sumaGrid.AllowUserToResizeColumns = false;
            this.sumaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sumaGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.sumaGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sumaGrid.ColumnHeadersVisible = false;
            this.sumaGrid.Location = new System.Drawing.Point(12, 346);
            this.sumaGrid.Name = "sumaGrid";
            this.sumaGrid.ReadOnly = true;
            this.sumaGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.sumaGrid.Size = new System.Drawing.Size(721, 33);
            this.sumaGrid.TabIndex = 33;
            // 
            // SzczegolyPozycji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 420);
            this.Controls.Add(this.sumaGrid);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblTytul2);
            this.Controls.Add(this.lblTytul);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.porownGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SzczegolyPozycji";
            this.Text = "Szczegóły";
            this.Load += new System.EventHandler(this.SzczegolyPozycji_Load);
            ((System.ComponentModel.ISupportInitialize)(this.porownGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sumaGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
