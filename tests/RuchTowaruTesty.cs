using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SprzedazWOkresachTS.Tests.Okna;

namespace SprzedazWOkresachTS.Tests
{
    public class RuchTowaruTesty
    {
        /// <summary>
        /// The text every Sfera-dependent action is expected to show once m_Subiekt is null.
        /// </summary>
        const string BezSfery = "Ta funkcjonalność wymaga aktywnej Sfery do Subiekta GT";

        [Fact]
        public void PokazujeRuchWZakresieZeStanemLiczonymOdPoczatku()
        {
            using (RuchTowaru okno = Otworz<RuchTowaru>(RuchKawyStyczen))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                // Both end days are in; December's receipt of 10 and issue of 2, and February's
                // receipt, are not listed, but December counts in the running columns.
                Assert.Equal(new object[] { "PZ 1/01/2024", "MM 1/01/2024", "WZ 1/01/2024", "WZ 2/01/2024", "MM 2/01/2024", "WZ 3/01/2024" },
                    Kolumna(grid, "Dokument"));
                Assert.Equal(new decimal[] { 5, 0, 0, 0, 1, 0 }, Kolumna(grid, "Przychód").Select(Liczba));
                Assert.Equal(new decimal[] { 0, 3, 4, 1, 0, 2 }, Kolumna(grid, "Rozchód").Select(Liczba));
                // The opening stock is December's 10 in less 2 out, so 8; then 8 + 5 = 13, 13 - 3
                // = 10, 10 - 4 = 6, 6 - 1 = 5, 5 + 1 = 6 and 6 - 2 = 4.
                Assert.Equal(new decimal[] { 13, 10, 6, 5, 6, 4 }, Kolumna(grid, "Narastająco").Select(Liczba));
                // Each step is the value of that row's movement: 270 - 60 = 210, 210 - 80 = 130,
                // 130 - 22 = 108, 108 + 20 = 128 and 128 - 44 = 84.
                Assert.Equal(new decimal[] { 270, 210, 130, 108, 128, 84 }, Kolumna(grid, "Wartość magazynu narastająco").Select(Liczba));
                Assert.Equal("Kawa ziarnista", okno.Text);
                Assert.Equal("Kawa ziarnista", Kontrolka<Label>(okno, "lblTytul").Text);
                Assert.Equal("Ruch towaru od: 2024-01-01 do: 2024-01-31, magazyn: Główny", Kontrolka<Label>(okno, "lblTytul2").Text);
            }
        }

        [Fact]
        public void LinkiOtwierajaDokumentyWierszaPrzezSfere()
        {
            using (RuchTowaru okno = Otworz<RuchTowaru>(RuchKawyStyczen))
            {
                okno.m_Subiekt = new InsERT.Subiekt();
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                LinkLabel magazynowy = Kontrolka<LinkLabel>(okno, "lblDokumentMagazynowy");
                LinkLabel handlowy = Kontrolka<LinkLabel>(okno, "lblDokumentHandlowy");

                // Row 2 is WZ 1/01/2024 (id 7) of FS 1/01/2024 (id 6); row 0 is PZ 1/01/2024 (id 4).
                Zaznacz(grid, 2);
                Assert.Equal("Wyswietl dokument 7", Wyjscie(() => Kliknij(magazynowy)).Trim());
                Assert.Equal("Wyswietl dokument 6", Wyjscie(() => Kliknij(handlowy)).Trim());
                Assert.Equal("Wyswietl dokument 4", Wyjscie(() => DwukrotnieKliknij(okno, 0)).Trim());

                // Row 3 is WZ 2/01/2024, issued with no sales document.
                Zaznacz(grid, 3);
                Assert.Equal(new[] { "Dla wybranego wiersza nie ma dokumentu handlowego" }, Komunikaty(() => Kliknij(handlowy)));
                // Row -1 is the header row, which names no document.
                Assert.Equal(new[] { "Nie wybrano żadnego dokumentu" }, Komunikaty(() => DwukrotnieKliknij(okno, -1)));

                okno.m_Subiekt = null;
                // With no Subiekt, each of the three actions shows the message once and opens
                // nothing.
                Assert.Equal(new[] { BezSfery, BezSfery, BezSfery },
                    Komunikaty(() => { Kliknij(magazynowy); Kliknij(handlowy); DwukrotnieKliknij(okno, 0); }));
            }
        }

        [Fact]
        public void KopiujeSiatkeZNaglowkiemDoSchowka()
        {
            using (RuchTowaru okno = Otworz<RuchTowaru>(RuchKawyStyczen))
            {
                Clipboard.Clear();
                Kliknij(Kontrolka<LinkLabel>(okno, "lblCopy"));
                // TrimEnd drops the final line break so Split gives no empty last element, and the
                // carriage returns are cut off each line.
                string[] wiersze = Clipboard.GetText().TrimEnd().Split('\n').Select(w => w.TrimEnd('\r')).ToArray();
                // The header line plus the six rows checked in the first test.
                Assert.Equal(7, wiersze.Length);
                Assert.StartsWith("Data\tDokument\tCena netto\t", wiersze[0]);
                Assert.Contains("\tPZ 1/01/2024\t", wiersze[1]);
                // The row's last two cells, running quantity 13 and running value 270, formatted
                // with two decimals.
                Assert.EndsWith("\t13.00\t270.00", wiersze[1]);
            }
        }
    }
}
