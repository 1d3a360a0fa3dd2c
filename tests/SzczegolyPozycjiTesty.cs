using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SprzedazWOkresachTS.Tests.Okna;

namespace SprzedazWOkresachTS.Tests
{
    public class SzczegolyPozycjiTesty
    {
        /// <summary>
        /// The amounts of a row, from the first column after the document and its date.
        /// </summary>
        static decimal[] Kwoty(DataGridViewRow wiersz, int nPierwsza)
        {
            // Skips the first nPierwsza cells and rounds each remaining value to two decimals;
            // document rows are read from cell 3 and the total row from cell 2, so a document row
            // has one more leading cell than the total row.
            return wiersz.Cells.Cast<DataGridViewCell>().Skip(nPierwsza).Select(k => Liczba(k.Value)).ToArray();
        }

        static decimal[] Razem(DataGridView suma)
        {
            // Single fails the test unless the total grid has exactly one row.
            Assert.Equal("Razem", suma.Rows.Cast<DataGridViewRow>().Single().Cells["Dokument"].Value);
            return Kwoty(suma.Rows[0], 2);
        }

        [Fact]
        public void Widok1TowaruZKorektamiIFiltremCechyKontrahenta()
        {
            // Concat puts these after SzczegolyStyczen and UtworzOkno sets fields in order, so
            // this m_strTypDok replaces the list's 131072.
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=1", "m_nIdTowaru=1",
                "m_strTypDok=131072,393216", "m_bKorekty=true"))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                DataGridView suma = Kontrolka<DataGridView>(okno, "sumaGrid");
                // The correction enters with its sign; December's invoice is out of the range.
                Assert.Equal(new object[] { "FS 1/01/2024", "KFS 1/01/2024", "FS 2/01/2024" }, Kolumna(grid, "Dokument"));
                Assert.Equal(new decimal[] { 4, -1, 2 }, Kolumna(grid, "Ilość").Select(Liczba));
                Assert.Equal(new decimal[] { 120, -30, 70 }, Kolumna(grid, "Wartość netto").Select(Liczba));
                // With purchase values 80, -20 and 44, the margins are (120 - 80) / 120 = 33.33,
                // (-30 + 20) / -30 = 33.33 and (70 - 44) / 70 = 37.14.
                Assert.Equal(new decimal[] { 33.33m, 33.33m, 37.14m }, Kolumna(grid, "Marża").Select(Liczba));
                // Ilość, average price 160 / 5, net, purchase value, margin (160 - 104) / 160.
                Assert.Equal(new decimal[] { 5, 32, 160, 104, 35 }, Razem(suma));
                Assert.Equal("Kawa ziarnista", okno.Text);
                Assert.Equal("Kawa ziarnista sprzedaż od: 2024-01-01 do: 2024-01-31, magazyn: Główny", Kontrolka<Label>(okno, "lblTytul").Text);
                Assert.Equal("grupa kontrahentów: wszystkie, cecha kontrahentów: wszystkie, z uwzględnieniem korekt", Kontrolka<Label>(okno, "lblTytul2").Text);

                // Customer feature 1 belongs to Alfa alone, so Beta's invoice goes.
                okno.m_strCechaKhListaIdow = "(1)";
                okno.RefreshGrid();
                Assert.Equal(new object[] { "FS 1/01/2024", "KFS 1/01/2024" }, Kolumna(grid, "Dokument"));
                // After the filter: quantity 4 - 1 = 3, net 120 - 30 = 90, average price 90 / 3 =
                // 30, purchase value 80 - 20 = 60, margin (90 - 60) / 90 = 33.33.
                Assert.Equal(new decimal[] { 3, 30, 90, 60, 33.33m }, Razem(suma));
            }
        }

        [Fact]
        public void Widok2KontrahentaPoDokumentachIFiltrGrupyTowarow()
        {
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=2", "m_nIdKontrahenta=1"))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                DataGridView suma = Kontrolka<DataGridView>(okno, "sumaGrid");
                // One row for the invoice's three positions: coffee, sugar and free tea.
                Assert.Equal(new object[] { "FS 1/01/2024" }, Kolumna(grid, "Dokument"));
                // This view's total has no average price: quantity 15, net 170, purchase value 115
                // and margin (170 - 115) / 170 = 32.35.
                Assert.Equal(new decimal[] { 15, 170, 115, 32.35m }, Razem(suma));
                Assert.Equal("Alfa Sp. z o.o.", okno.Text);
                Assert.Equal("Alfa Sp. z o.o. sprzedaż od 2024-01-01 do 2024-01-31, magazyn: Główny", Kontrolka<Label>(okno, "lblTytul").Text);
                Assert.Equal("grupa towarów: wszystkie, cecha towarów: wszystkie, bez korekt", Kontrolka<Label>(okno, "lblTytul2").Text);

                // Group 2 holds only sugar.
                okno.m_strGrupaTwListaIdow = "(2)";
                okno.RefreshGrid();
                // Sugar alone: 10 units, net 50, purchase value 30 and margin (50 - 30) / 50 = 40,
                // the same in its row and in the total.
                Assert.Equal(new decimal[] { 10, 50, 30, 40 }, Kwoty(grid.Rows.Cast<DataGridViewRow>().Single(), 3));
                Assert.Equal(new decimal[] { 10, 50, 30, 40 }, Razem(suma));
            }
        }

        [Fact]
        public void Widok3KontrahentaITowaruZZerowaWartoscia()
        {
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=3", "m_nIdKontrahenta=1",
                "m_nIdTowaru=2", "m_strTowar=Herbata czarna"))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                // The free tea: net 0, so the margin is 0 in the row and in the total.
                Assert.Equal(new object[] { "FS 1/01/2024" }, Kolumna(grid, "Dokument"));
                Assert.Equal(new decimal[] { 0 }, Kolumna(grid, "Marża").Select(Liczba));
                // The margin is 0 although the purchase value is 5, since (0 - 5) / 0 has no
                // value.
                Assert.Equal(new decimal[] { 1, 0, 0, 5, 0 }, Razem(Kontrolka<DataGridView>(okno, "sumaGrid")));
                Assert.Equal("Alfa Sp. z o.o. Herbata czarna", okno.Text);
                Assert.Equal("Alfa Sp. z o.o. Herbata czarna, sprzedaż od 2024-01-01 do 2024-01-31, magazyn: Główny", Kontrolka<Label>(okno, "lblTytul").Text);
                // In this view the second title has no group or feature part, only the corrections
                // note.
                Assert.Equal(", bez korekt", Kontrolka<Label>(okno, "lblTytul2").Text);
            }
        }

        [Fact]
        public void DwuklikOtwieraDokumentPrzezSfere()
        {
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=1", "m_nIdTowaru=1"))
            {
                okno.m_Subiekt = new InsERT.Subiekt();
                Assert.Equal("Wyswietl dokument 9", Wyjscie(() => DwukrotnieKliknij(okno, 1)).Trim());

                okno.m_Subiekt = null;
                Assert.Equal(new[] { "Ta funkcjonalność wymaga aktywnej Sfery do Subiekta GT" }, Komunikaty(() => DwukrotnieKliknij(okno, 1)));
            }
        }

        [Fact]
        public void SumaBierzeSzerokosciKolumnZSiatki()
        {
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=1", "m_nIdTowaru=1"))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                DataGridView suma = Kontrolka<DataGridView>(okno, "sumaGrid");
                // Without turning auto-sizing off, the grid could size the column again and the
                // width set below would not hold.
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                grid.Columns["Ilość"].Width = 137;
                // The total grid has taken the new width of the matching column.
                Assert.Equal(137, suma.Columns["Ilość"].Width);
            }
        }

        [Fact]
        public void BladZapytaniaPokazujeKomunikatISiatkaZostaje()
        {
            using (SzczegolyPozycji okno = Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=1", "m_nIdTowaru=1"))
            {
                DataGridView grid = Kontrolka<DataGridView>(okno, "porownGrid");
                // A null id list makes the refresh's query fail.
                okno.m_strGrupaTwListaIdow = null;
                string komunikat = Komunikaty(okno.RefreshGrid).Single();
                Assert.StartsWith("Wystąpił błąd: ", komunikat);
                // The rows from the first fill, the two invoices of type 131072, are still shown
                // after the failed refresh.
                Assert.Equal(new object[] { "FS 1/01/2024", "FS 2/01/2024" }, Kolumna(grid, "Dokument"));
            }
        }

        [Fact]
        public void ZamknijZamykaOkna()
        {
            // One window of each type, so both windows' close buttons are checked.
            Form[] okna = { Otworz<SzczegolyPozycji>(SzczegolyStyczen, "m_nTypZest=1", "m_nIdTowaru=1"), Otworz<RuchTowaru>(RuchKawyStyczen) };
            foreach (Form okno in okna)
            {
                Kontrolka<Button>(okno, "btnClose").PerformClick();
                // A window shown without a modal loop is disposed when it is closed.
                Assert.True(okno.IsDisposed);
            }
        }
    }
}
