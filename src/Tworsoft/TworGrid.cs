using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Tworsoft.Grid
{
    public class TworGrid : DataGridView
    {
        /// <summary>
        /// Shows the column's amounts right-aligned with two decimals.
        /// </summary>
        public void SetCurrencyColumn(string strKolumna)
        {
            Columns[strKolumna].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            Columns[strKolumna].DefaultCellStyle.Format = "n2";
        }

        /// <summary>
        /// Puts the visible columns of the whole grid on the clipboard as text, the header row
        /// first, cells as they are shown, separated by tabs.
        /// </summary>
        public void copyToClipboard()
        {
            List<DataGridViewColumn> kolumny = Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).OrderBy(k => k.DisplayIndex).ToList();
            StringBuilder sbTekst = new StringBuilder();
            sbTekst.AppendLine(string.Join("\t", kolumny.Select(k => k.HeaderText)));
            foreach (DataGridViewRow wiersz in Rows)
            {
                sbTekst.AppendLine(string.Join("\t", kolumny.Select(k => wiersz.Cells[k.Index].FormattedValue)));
            }
            Clipboard.SetText(sbTekst.ToString());
        }
    }
}
