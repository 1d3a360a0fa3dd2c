/*
 * Shows, for one item in one warehouse, every warehouse document line within a date range, with
 * running totals of quantity and stock value. The caller fills the public fields before the form
 * is shown. The form's Load event then calls RefreshGrid, which fills the SQL template's
 * placeholders, binds the result to the grid, hides the two id columns, formats the money columns
 * and sets the titles. A double-click or either link label reads a hidden id from the chosen row
 * and opens that document through m_Subiekt. Errors are shown as message boxes and are not
 * rethrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Tworsoft;
using Tworsoft.DBUtils;
using Tworsoft.Forms;
using InsERT;

namespace SprzedazWOkresachTS
{
    public partial class RuchTowaru : TworForm
    {
        /// <summary>
        /// When null, both document-opening methods show an info message and return, while the grid
        /// still loads.
        /// </summary>
        public InsERT.Subiekt m_Subiekt;
        public int m_nTypZest;
        /// <summary>
        /// The item and warehouse names are used only in the captions; the matching ids below are
        /// what the query filters on.
        /// </summary>
        public string m_strTowar;
        public int m_nIdTowaru;
        public string m_strMagazyn;
        public int m_nIdMagazynu;
        /// <summary>
        /// Both ends are compared to the document issue date with BETWEEN, so the range includes
        /// both ends as far as SQL Server's BETWEEN does.
        /// </summary>
        public DateTime m_dtDataOd;
        public DateTime m_dtDataDo;

        /// <summary>
        /// Template with #TOWAR#, #MAGAZYN#, #DATA_OD# and #DATA_DO# placeholders, filled in by
        /// RefreshGrid. The item's document lines (POZ/DOK_MAG) are joined to a second copy
        /// (POZ2/DOK_MAG2). Each shown row sums those second-copy lines whose document has an
        /// earlier issue date, or the same date and a lower or equal id, which matches the ORDER
        /// BY. Type 9 counts as incoming when the warehouse is the receiver and as outgoing when it
        /// is the source. The date filter sits only in HAVING on the shown row. Running totals
        /// therefore include documents from before the start date. Example: a receipt of 10 before
        /// the range and an issue of 3 inside it give one row with Rozchód 3 and Narastająco 7.
        /// </summary>
        string m_strBaseSqlRuchTowaru = @" SELECT   
 DOK_MAG.dok_Id As DokMagId, 
 DOK_HAN.dok_Id As DokHanId, 
 DOK_MAG.dok_DataWyst As [Data],   
 DOK_MAG.dok_NrPelny As [Dokument],   
 POZ.ob_CenaNetto As [Cena netto],  
 POZ.ob_WartNetto As [Wartość netto],  
 POZ.ob_CenaMag As [Cena magazynowa], 
 POZ.ob_WartMag As [Wartość magazynowa], 
  DOK_HAN.dok_NrPelny As [Dokument powiązany],  
 adrh_Nazwa As [Kontrahent],   
 -- IsNull(DOK_MAG.dok_OdbiorcaId,-1) As [KhId],   
  (CASE WHEN DOK_MAG.dok_Typ in (10,12,36) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_OdbiorcaId = #MAGAZYN# ) THEN POZ.ob_IloscMag ELSE 0 END ) As [Przychód],   
 (CASE WHEN DOK_MAG.dok_Typ in (11,13,35) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_MagId = #MAGAZYN# ) THEN POZ.ob_IloscMag ELSE 0 END ) As [Rozchód],   
 sum(CASE WHEN DOK_MAG2.dok_Typ in (10,12,36) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_OdbiorcaId =  #MAGAZYN# ) THEN POZ2.ob_IloscMag ELSE 0 END )   
 - sum(CASE WHEN DOK_MAG2.dok_Typ in (11,13,35) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_MagId =  #MAGAZYN# ) THEN POZ2.ob_IloscMag ELSE 0 END )   
 As [Narastająco]  , 
 sum(CASE WHEN DOK_MAG2.dok_Typ in (10,12,36) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_OdbiorcaId =  #MAGAZYN# ) THEN POZ2.ob_WartMag ELSE 0 END )   
 - sum(CASE WHEN DOK_MAG2.dok_Typ in (11,13,35) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_MagId =  #MAGAZYN# ) THEN POZ2.ob_WartMag ELSE 0 END )   
 As [Wartość magazynu narastająco]   
 --(CASE WHEN DOK_MAG.dok_Typ in (10,12,36) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_OdbiorcaId = 1 ) THEN DOK_MAG.dok_DataWyst ELSE NULL END ) As [DataPrzychodu],   
 -- (CASE WHEN DOK_MAG.dok_Typ in (11,13,35) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_MagId = 1 ) THEN DOK_MAG.dok_DataWyst ELSE NULL END ) As [DataRozchodu],   
 --(CASE WHEN DOK_MAG.dok_Typ in (10,12,36) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_OdbiorcaId = 1 ) THEN 1 ELSE 0 END ) As [JestPrzychod],   
 --(CASE WHEN DOK_MAG.dok_Typ in (11,13,35) OR (DOK_MAG.dok_Typ = 9 AND DOK_MAG.dok_MagId = 1 ) THEN 1 ELSE 0 END ) As [JestRozchod]   
 --kat_Nazwa As [Produkt],   
 --kat_Podtytul As [Nazwa]   
  --sum(CASE WHEN DOK_MAG2.dok_Typ in (10,12,36) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_OdbiorcaId = 1 ) THEN POZ2.ob_IloscMag ELSE 0 END ) As PrzychodALL,   
 --sum(CASE WHEN DOK_MAG2.dok_Typ in (11,13,35) OR (DOK_MAG2.dok_Typ = 9 AND DOK_MAG2.dok_MagId = 1 ) THEN POZ2.ob_IloscMag ELSE 0 END ) As RozchodAll   
 FROM tw__Towar T    
 left join dok_Pozycja POZ on POZ.ob_TowId = T.tw_Id   
 left join dok__Dokument DOK_MAG ON POZ.ob_DokMagId = DOK_MAG.dok_Id   
 left join adr_Historia ON adrh_Id = DOK_MAG.dok_OdbiorcaAdreshId   
 left join dok__Dokument DOK_HAN ON DOK_MAG.dok_DoDokId = DOK_HAN.dok_Id   
 left join sl_Kategoria ON DOK_MAG.dok_KatId = kat_Id   
 left join dok__Dokument DOK_ZBIORCZY ON (DOK_ZBIORCZY.dok_Id = DOK_MAG.dok_DoDokId And (dbo.fnMAKE_DOKPARAM(DOK_ZBIORCZY.dok_Typ, DOK_ZBIORCZY.dok_Podtyp) = 131074 OR  dbo.fnMAKE_DOKPARAM(DOK_ZBIORCZY.dok_Typ, DOK_ZBIORCZY.dok_Podtyp) = 65538 ))   
 left join kh__Kontrahent ON DOK_MAG.dok_PlatnikId = kh_Id,   
 tw__Towar T2    
 left join dok_Pozycja POZ2 on POZ2.ob_TowId = T2.tw_Id   
 left join dok__Dokument DOK_MAG2 ON POZ2.ob_DokMagId = DOK_MAG2.dok_Id   
 left join dok__Dokument DOK_ZBIORCZY2 ON (DOK_ZBIORCZY2.dok_Id = DOK_MAG2.dok_DoDokId And (dbo.fnMAKE_DOKPARAM(DOK_ZBIORCZY2.dok_Typ, DOK_ZBIORCZY2.dok_Podtyp) = 131074 OR  dbo.fnMAKE_DOKPARAM(DOK_ZBIORCZY2.dok_Typ, DOK_ZBIORCZY2.dok_Podtyp) = 65538 ))   
 left join kh__Kontrahent K2 ON DOK_MAG2.dok_PlatnikId = K2.kh_Id   
 WHERE    
 (   
 (DOK_MAG.dok_MagId =  #MAGAZYN#  OR (DOK_MAG.dok_OdbiorcaId =  #MAGAZYN#  AND DOK_MAG.dok_TYp = 9))   
 and (T.tw_Id = #TOWAR# )   
 )   
 AND    
 ( (DOK_MAG2.dok_MagId =  #MAGAZYN#  OR (DOK_MAG2.dok_OdbiorcaId =  #MAGAZYN#  AND DOK_MAG2.dok_TYp = 9))   
  and (T2.tw_ID = #TOWAR# )   
 )   
 and    
 (	(DOK_MAG.dok_Id >= DOK_MAG2.dok_Id and DOK_MAG.dok_DataWyst >= DOK_MAG2.dok_DataWyst)   
 OR (DOK_MAG.dok_DataWyst > DOK_MAG2.dok_DataWyst)   
 )   
 group   
 by T.tw_Id,T.tw_Nazwa,T.tw_Symbol,DOK_MAG.dok_Typ,DOK_MAG.dok_MagId,DOK_MAG.dok_OdbiorcaId,   
 POZ.ob_IloscMag,POZ.ob_Id,POZ.ob_CenaMag,POZ.ob_CenaNetto ,POZ.ob_IloscMag,POZ.ob_WartNetto,POZ.ob_WartMag,DOK_MAG.dok_DataWyst,DOK_MAG.dok_Id,DOK_MAG.dok_NrPelny,kat_Nazwa,kat_Podtytul,DOK_HAN.dok_NrPelny,adrh_Nazwa,DOK_HAN.dok_Id   
 HAVING DOK_MAG.dok_DataWyst BETWEEN '#DATA_OD#' AND '#DATA_DO#' 
 ORDER BY [Data],DOK_MAG.dok_Id ";

        /// <summary>
        /// The form name is assigned before InitializeComponent, and m_nTypZest starts at 1.
        /// </summary>
        public RuchTowaru()
        {
            this._strFormName = "RuchTowaru";
            m_nTypZest = 1;
            InitializeComponent();
        }

        /// <summary>
        /// Can be called again after changing the public fields; each call re-runs the query and
        /// replaces the grid's data source.
        /// </summary>
        public void RefreshGrid()
        {
            try
            {
                // Each call starts from the untouched template, so repeated refreshes do not see
                // earlier substitutions.
                string strSqlQuery = m_strBaseSqlRuchTowaru;
                strSqlQuery = strSqlQuery.Replace("#TOWAR#", m_nIdTowaru.ToString());
                strSqlQuery = strSqlQuery.Replace("#MAGAZYN#", m_nIdMagazynu.ToString());
                // Dates are written as eight digits, year, month, day, with no separators, inside
                // the quotes that the template already puts around the placeholders.
                strSqlQuery = strSqlQuery.Replace("#DATA_OD#", m_dtDataOd.ToString("yyyyMMdd"));
                strSqlQuery = strSqlQuery.Replace("#DATA_DO#", m_dtDataDo.ToString("yyyyMMdd"));
                DataTable dtTable = Sql.TableFromQuery(strSqlQuery, this._sqlConn);

                porownGrid.DataSource = dtTable;
                // These columns stay in the table although hidden, because the document-opening
                // methods read them by these names.
                porownGrid.Columns["DokMagId"].Visible = false;
                porownGrid.Columns["DokHanId"].Visible = false;
                // Columns are addressed by the aliases in the SQL text, so renaming an alias there
                // requires the same change here.
                porownGrid.SetCurrencyColumn("Cena netto");
                porownGrid.SetCurrencyColumn("Wartość netto");
                porownGrid.SetCurrencyColumn("Cena magazynowa");
                porownGrid.SetCurrencyColumn("Wartość magazynowa");
                porownGrid.SetCurrencyColumn("Przychód");
                porownGrid.SetCurrencyColumn("Rozchód");
                porownGrid.SetCurrencyColumn("Narastająco");
                porownGrid.SetCurrencyColumn("Wartość magazynu narastająco");

                UstawKolumny();
                UstawTytul();
            }
            catch (Exception e)
            {
                // A failed query or a missing column ends here; the grid keeps whatever it showed
                // before.
                Utlis.ShowError("Wystąpił błąd: " + e.Message);
            }
        }

        /// <summary>
        /// Puts the item name in the window caption and the first label, and the date range and
        /// warehouse name in the second label.
        /// </summary>
        void UstawTytul()
        {
            string strTitleExt = "";
            this.Text = m_strTowar;
            strTitleExt = "Ruch towaru od: " + m_dtDataOd.ToString("yyyy-MM-dd") + " do: " + m_dtDataDo.ToString("yyyy-MM-dd") + ", magazyn: " + m_strMagazyn;
            lblTytul.Text = m_strTowar;
            lblTytul2.Text = strTitleExt;
        }

        void UstawKolumny()
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RuchTowaru_Load(object sender, EventArgs e)
        {
            RefreshGrid();
        }

        void CreateTitle()
        {
        }

        /// <summary>
        /// Receives -1 when a header cell was double-clicked, and that is rejected first.
        /// </summary>
        void PokazDokumentMagazynowy(int nRowIndex)
        {
            if (nRowIndex < 0)
            {
                Utlis.ShowInfo("Nie wybrano żadnego dokumentu");
                return;
            }

            if (m_Subiekt == null)
            {
                Utlis.ShowInfo("Ta funkcjonalność wymaga aktywnej Sfery do Subiekta GT");
                return;
            }
                

            try
            {
                // Reads the hidden document id of the row; if the cast fails, the catch below
                // shows the message.
                var nDokId = (int)porownGrid.Rows[nRowIndex].Cells["DokMagId"].Value;
                SuDokument sudok = (SuDokument)m_Subiekt.SuDokumentyManager.Wczytaj(nDokId);
                // Opens the loaded document in the document window that m_Subiekt provides.
                sudok.Wyswietl(true);
            }
            catch (Exception e)
            {
                Utlis.ShowError("Wystąpił błąd: " + e.Message);
            }
        }

        /// <summary>
        /// Works like PokazDokumentMagazynowy but uses the linked document id, which can be absent.
        /// </summary>
        void PokazDokumentHandlowy(int nRowIndex)
        {
            if (nRowIndex < 0)
            {
                Utlis.ShowInfo("Nie wybrano żadnego dokumentu");
                return;
            }

            if (m_Subiekt == null)
            {
                Utlis.ShowInfo("Ta funkcjonalność wymaga aktywnej Sfery do Subiekta GT");
                return;
            }

            try
            {
                var varDokId = porownGrid.Rows[nRowIndex].Cells["DokHanId"].Value;
                // The linked document comes from a left join on dok_DoDokId, so a warehouse
                // document with no link gives DBNull here.
                if (varDokId == DBNull.Value)
                {
                    Utlis.ShowInfo("Dla wybranego wiersza nie ma dokumentu handlowego");
                    return;
                }

                // The raw cell value is passed to Wczytaj without a cast to int.
                SuDokument sudok = (SuDokument)m_Subiekt.SuDokumentyManager.Wczytaj(varDokId);
                sudok.Wyswietl(true);
            }
            catch (Exception e)
            {
                Utlis.ShowError("Wystąpił błąd: " + e.Message);
            }
        }

        /// <summary>
        /// Opens the warehouse document; the row index check inside the method handles header
        /// clicks.
        /// </summary>
        private void porownGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PokazDokumentMagazynowy(e.RowIndex);
        }

        private void lblCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            porownGrid.copyToClipboard();
        }

        private void porownGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
          
        }

        /// <summary>
        /// With FullRowSelect, a selected cell selects its whole row, and only the first entry in
        /// SelectedRows is used.
        /// </summary>
        private void lblDokumentMagazynowy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (porownGrid.SelectedRows.Count <= 0)
            {
                Utlis.ShowInfo("Nie wybrano żadnego dokumentu");
                return;
            }

            PokazDokumentMagazynowy(porownGrid.SelectedRows[0].Index);
        }

        /// <summary>
        /// Same checks as the warehouse link, but opens the linked document of the selected row.
        /// </summary>
        private void lblDokumentHandlowy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (porownGrid.SelectedRows.Count <= 0)
            {
                Utlis.ShowInfo("Nie wybrano żadnego dokumentu");
                return;
            }

            PokazDokumentHandlowy(porownGrid.SelectedRows[0].Index);
        }
    }
}
