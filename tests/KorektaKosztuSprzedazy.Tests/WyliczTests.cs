/*
 * Runs the main calculation through Form1: Wylicz starts the form, connects and clicks btnWylicz,
 * and the tests read the result grid as a user sees it. They check the rows listed for December
 * 2010, how the warehouse and category filters narrow them, the error shown with no connection
 * set, and the details window a double-click opens.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telvotia.Controls;
using Telvotia.Grid;
using Xunit;

namespace KorektaKosztuSprzedazy.Tests
{
    public class WyliczTests
    {
        /// <summary>
        /// Each shown row as its visible cells, as the user reads them.
        /// </summary>
        public static string[] Wiersze(DataGridView grid)
        {
            // Only visible rows and columns are joined with "|", and FormattedValue gives numbers
            // as the grid shows them, e.g. "20.00", so hidden dok_Id never appears.
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible)
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Where(c => c.OwningColumn.Visible).Select(c => c.FormattedValue))).ToArray();
        }

        private static object[] Dokumenty(DataGridView grid)
        {
            // Reads the Dokument cell of every row, hidden or not, so a filter that only hid rows
            // would still fail these checks.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Dokument"].Value).ToArray();
        }

        public static Form1 Wylicz()
        {
            Form1 form = Okna.Uruchom();
            Okna.Polacz(form, Okna.Polaczenie);
            Okna.Znajdz<Button>(form, "btnWylicz").PerformClick();
            return form;
        }

        [Fact]
        public void Wylicz_listuje_korekty_grudnia_2010_wedlug_filtrow()
        {
            Form1 form = Wylicz();
            TworGrid grid = Okna.Znajdz<TworGrid>(form, "zestawienieGrid");
            Assert.Equal(new[] { "2010-12-15|KFZ 1/2010|FZ 100/2010|Hurtownia Alfa|20.00|10.00",
                                 "2010-12-20|KFZ 2/2010|FZ 105/2010|Hurtownia Alfa|8.00|12.00",
                                 "2010-12-22|KFZ 3/2010|FZ 110/2010|Hurtownia Alfa|0.00|20.00" },
                         Wiersze(grid));
            Assert.False(grid.Columns["dok_Id"].Visible);

            // Index 1 is the first warehouse after "(wszystkie)"; the result must then hold only
            // KFZ 1/2010.
            Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn").SelectedIndex = 1;
            Okna.Znajdz<Button>(form, "btnWylicz").PerformClick();
            Assert.Equal(new object[] { "KFZ 1/2010" }, Dokumenty(grid));

            Okna.Znajdz<MagazynComboBox>(form, "cbMagazyn").SelectedIndex = 0;
            // Warehouse goes back to all; category index 1 is "(brak kategorii)" and index 2 below
            // is "Zakup towarów", following the combo order checked in PolaczenieTests.
            Okna.Znajdz<KategoriaComboBox>(form, "cbKategoria").SelectedIndex = 1;
            Okna.Znajdz<Button>(form, "btnWylicz").PerformClick();
            Assert.Equal(new object[] { "KFZ 1/2010" }, Dokumenty(grid));

            Okna.Znajdz<KategoriaComboBox>(form, "cbKategoria").SelectedIndex = 2;
            Okna.Znajdz<Button>(form, "btnWylicz").PerformClick();
            Assert.Equal(new object[] { "KFZ 2/2010" }, Dokumenty(grid));
            form.Close();
        }

        [Fact]
        public void Wylicz_bez_polaczenia_pokazuje_blad()
        {
            Form1 form = Okna.Uruchom();
            string strTytul = null;
            // Without Polacz the only modal window is the error box; its title is checked rather
            // than its text.
            Okna.Odpowiedz(f => { strTytul = f.Text; f.DialogResult = DialogResult.OK; });
            Okna.Znajdz<Button>(form, "btnWylicz").PerformClick();
            Assert.Equal("Wylicz", strTytul);
            form.Close();
        }

        [Fact]
        public void Dwuklik_otwiera_szczegoly_korekty()
        {
            string strTytul = null;
            string[] wiersze = null;
            bool bZamknieta = false;
            Form1 form = Wylicz();
            TworGrid grid = Okna.Znajdz<TworGrid>(form, "zestawienieGrid");
            grid.CurrentCell = grid.Rows[0].Cells["Dokument"];
            Okna.Odpowiedz(f =>
            {
                strTytul = f.Text;
                // Rows are sorted before comparing, so the check does not depend on the details
                // grid's order.
                wiersze = Wiersze(Okna.Znajdz<TworGrid>(f, "zestawienieGrid")).OrderBy(w => w).ToArray();
                Okna.Znajdz<Button>(f, "btnClose").PerformClick();
                // Read after the click: btnClose must hide the window, which ends its modal loop
                // and lets the double-click call return.
                bZamknieta = !f.Visible;
            });
            // OnCellDoubleClick is protected, so it is invoked by reflection; column 1, row 0 is
            // the Dokument cell made current above.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });

            Assert.Equal("KFZ 1/2010", strTytul);
            Assert.Equal(new[] { "FS 1/2010|2010-11-10|Sklep Beta|12.00", "FS 2/2010|2010-11-20|Firma Gamma|8.00" }, wiersze);
            Assert.True(bZamknieta);
            form.Close();
        }
    }
}
