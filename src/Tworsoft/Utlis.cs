/*
 * Shows a modal message box with only an OK button, titled and iconed either as an error or as
 * information.
 */
using System.Windows.Forms;

namespace Tworsoft
{
    public static class Utlis
    {
        public static void ShowError(string strTekst)
        {
            MessageBox.Show(strTekst, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string strTekst)
        {
            MessageBox.Show(strTekst, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
