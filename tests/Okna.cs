using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The windows share the clipboard, standard output and the message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SprzedazWOkresachTS.Tests
{
    /// <summary>
    /// Opens the windows as the start does and works their controls as a user would. The tests
    /// need the stand-in database that stubs/start-bazy.sh starts.
    /// </summary>
    static class Okna
    {
        public static readonly string[] SzczegolyStyczen =
        {
            "SzczegolyPozycji", "m_dtDataOd=2024-01-01", "m_dtDataDo=2024-01-31", "m_strTypDok=131072",
            "m_strMagazynListaIdow=(-1)", "m_strGrupaKhListaIdow=(-1)", "m_strCechaKhListaIdow=(-1)",
            "m_strGrupaTwListaIdow=(-1)", "m_strCechaTwListaIdow=(-1)", "m_strMagazyn=Główny",
            "m_strGrupaKh=wszystkie", "m_strCechaKh=wszystkie", "m_strGrupaTw=wszystkie", "m_strCechaTw=wszystkie",
            "m_strTowar=Kawa ziarnista", "m_strKontrahent=Alfa Sp. z o.o."
        };

        public static readonly string[] RuchKawyStyczen =
        {
            "RuchTowaru", "m_nIdTowaru=1", "m_strTowar=Kawa ziarnista", "m_nIdMagazynu=1", "m_strMagazyn=Główny",
            "m_dtDataOd=2024-01-01", "m_dtDataDo=2024-01-31"
        };

        /// <summary>
        /// Builds the window from start arguments and shows it, which fills its grids.
        /// </summary>
        public static T Otworz<T>(string[] args, params string[] dodatkowe) where T : Form
        {
            T okno = (T)Program.UtworzOkno(args.Concat(dodatkowe).ToArray());
            okno.Show();
            return okno;
        }

        public static T Kontrolka<T>(Form okno, string strNazwa) where T : Control
        {
            return (T)okno.Controls.Find(strNazwa, false).Single();
        }

        public static List<object> Kolumna(DataGridView grid, string strKolumna)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(w => w.Cells[strKolumna].Value).ToList();
        }

        public static decimal Liczba(object wartosc)
        {
            return Math.Round(Convert.ToDecimal(wartosc), 2);
        }

        public static void Kliknij(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
        }

        /// <summary>
        /// Calls the window's own handler: Mono's grid can't raise the event for the header row.
        /// </summary>
        public static void DwukrotnieKliknij(Form okno, int nWiersz)
        {
            okno.GetType().GetMethod("porownGrid_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(okno, new object[] { null, new DataGridViewCellEventArgs(1, nWiersz) });
        }

        public static void Zaznacz(DataGridView grid, int nWiersz)
        {
            grid.ClearSelection();
            grid.Rows[nWiersz].Selected = true;
        }

        /// <summary>
        /// Runs the action and returns the texts of the message boxes that it showed, closing each
        /// from a timer as it comes up.
        /// </summary>
        public static List<string> Komunikaty(Action dzialanie)
        {
            List<string> komunikaty = new List<string>();
            using (Timer zegar = new Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Mono's message box keeps its text in this field.
                        komunikaty.Add((string)okno.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno));
                        okno.Close();
                    }
                };
                zegar.Start();
                dzialanie();
            }
            return komunikaty;
        }

        /// <summary>
        /// Runs the action and returns what it wrote to standard output.
        /// </summary>
        public static string Wyjscie(Action dzialanie)
        {
            TextWriter poprzednie = Console.Out;
            StringWriter wyjscie = new StringWriter();
            Console.SetOut(wyjscie);
            try
            {
                dzialanie();
            }
            finally
            {
                Console.SetOut(poprzednie);
            }
            return wyjscie.ToString();
        }
    }
}
