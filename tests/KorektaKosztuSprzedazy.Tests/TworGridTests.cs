/*
 * Exercises the grid's context-menu features against a live database. Each test gets its own form
 * holding a read-only TworGrid with copy, filter, search, menu, print and info turned on, filled
 * by the constructor from a query over type-5 documents ordered by id. xUnit builds a new instance
 * per test and calls Dispose after it, so every test starts from the same rows. Menu clicks an
 * item by caption and Wpisz answers the text window it opens; the tests then check the clipboard,
 * visible rows, current row, info message or printed page count.
 */
using System;
using System.Data.Common;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Telvotia.Grid;
using Xunit;

namespace KorektaKosztuSprzedazy.Tests
{
    public class TworGridTests : IDisposable
    {
        private Form m_Form = new Form();
        private TworGrid m_Grid = new TworGrid { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true };
        /// <summary>
        /// GetFactory throws if no provider is registered under this name, so the provider must be
        /// registered before any test runs.
        /// </summary>
        private DbConnection m_Conn = DbProviderFactories.GetFactory("MySqlConnector").CreateConnection();

        public TworGridTests()
        {
            m_Form.Controls.Add(m_Grid);
            m_Grid.m_bEnableCopy = m_Grid.m_bEnableFilter = m_Grid.m_bEnableSearch = true;
            m_Grid.m_bEnableMenu = m_Grid.m_bEnablePrint = m_Grid.m_bEnableInfo = true;
            // The title is set before Initialize and later opens the Informacje message.
            m_Grid.m_strTytul = "Korekty";
            m_Grid.Initialize();
            m_Form.Show();
            m_Conn.ConnectionString = Okna.Polaczenie;
            m_Conn.Open();
            // The bracket aliases become the column headers "Dokument" and "Data", which the copy
            // test expects as the first clipboard line.
            Pokaz("select dok_NrPelny As [Dokument], dok_DataWyst As [Data] from dok__Dokument where dok_Typ = 5 order by dok_Id");
        }

        public void Dispose()
        {
            m_Conn.Close();
            m_Form.Close();
        }

        private void Pokaz(string strQuery)
        {
            m_Grid.SetQuery(strQuery);
            m_Grid.RefreshGrid(m_Conn);
        }

        /// <summary>
        /// Clicks a menu item; the actions answer the windows it opens.
        /// </summary>
        private void Menu(string strPozycja, params Action<Form>[] odpowiedzi)
        {
            // The answers are armed before the click because a modal window blocks PerformClick
            // until it closes.
            if (odpowiedzi.Length > 0)
                Okna.Odpowiedz(odpowiedzi);
            // Single throws unless exactly one menu item has this caption.
            m_Grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == strPozycja).PerformClick();
        }

        private static Action<Form> Wpisz(string strTekst)
        {
            return f =>
            {
                Okna.Znajdz<TextBox>(f, "txtTekst").Text = strTekst;
                Okna.Znajdz<Button>(f, "btnOK").PerformClick();
            };
        }

        [Fact]
        public void Kopiuj_daje_naglowki_i_zaznaczone_wiersze()
        {
            m_Grid.ClearSelection();
            m_Grid.Rows[0].Selected = true;
            m_Grid.Rows[2].Selected = true;
            Menu("Kopiuj");
            // Rows 0 and 2 give "KFZ 1/2010" and "KFZ 1/2011"; line breaks follow
            // Environment.NewLine and " 00:00:00" is stripped so only dates are compared.
            Assert.Equal("Dokument\tData\r\nKFZ 1/2010\t2010-12-15\r\nKFZ 1/2011\t2011-01-10\r\n".Replace("\r\n", Environment.NewLine),
                         Clipboard.GetText().Replace(" 00:00:00", ""));
        }

        [Fact]
        public void Filtruj_pokazuje_pasujace_a_pusty_tekst_wszystkie()
        {
            // Lower-case "kfz 2" must keep only "KFZ 2/2010", so filtering ignores case; an empty
            // text then shows all four rows again.
            Menu("Filtruj...", Wpisz("kfz 2"));
            Assert.Equal(new[] { "KFZ 2/2010" }, m_Grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells[0].Value).ToArray());

            Menu("Filtruj...", Wpisz(""));
            Assert.Equal(4, m_Grid.Rows.Cast<DataGridViewRow>().Count(r => r.Visible));
        }

        [Fact]
        public void Szukaj_idzie_dalej_od_poczatku_i_mowi_gdy_brak()
        {
            string strBrak = null;
            m_Grid.CurrentCell = m_Grid.Rows[3].Cells[0];
            // Searching starts after the current row 3 and wraps to the top, landing on row 0, the
            // first "/2010" match.
            Menu("Szukaj...", Wpisz("/2010"));
            Assert.Equal(0, m_Grid.CurrentRow.Index);
            Assert.True(m_Grid.Rows[0].Selected);

            Menu("Szukaj...", Wpisz("2011"));
            Assert.Equal(2, m_Grid.CurrentRow.Index);

            // A failed search shows a message box and leaves the current row where it was.
            Menu("Szukaj...", Wpisz("FS"), f => { strBrak = Okna.Tekst(f); f.DialogResult = DialogResult.OK; });
            Assert.Equal("Nie znaleziono: FS", strBrak);
            Assert.Equal(2, m_Grid.CurrentRow.Index);
        }

        [Fact]
        public void Informacje_podaja_tytul_i_liczbe_pokazanych_wierszy()
        {
            string strInfo = null;
            // Hiding row 1 leaves 3 of 4 rows shown, and the info message counts only visible
            // rows.
            m_Grid.Rows[1].Visible = false;
            Menu("Informacje", f => { strInfo = Okna.Tekst(f); f.DialogResult = DialogResult.OK; });
            Assert.Equal("Korekty\nLiczba wierszy: 3", strInfo);
        }

        private int Strony()
        {
            // PreviewPrintController renders pages into memory without a printer, so its page list
            // gives the page count.
            PreviewPrintController podglad = new PreviewPrintController();
            m_Grid.m_Wydruk.PrintController = podglad;
            m_Grid.m_Wydruk.Print();
            return podglad.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void Drukuj_dzieli_wiersze_na_strony()
        {
            bool bPodglad = false;
            Menu("Drukuj...", f => { bPodglad = f is PrintPreviewDialog; f.Close(); });
            Assert.True(bPodglad);
            Assert.Equal(1, Strony());

            // Crossing dok_MagRuch with itself three times gives many rows; the count is only
            // bounded, and printing twice must give the same number, so no state from one run
            // carries into the next.
            Pokaz("select a.mr_Id As [A], b.mr_Id As [B], c.mr_Id As [C] from dok_MagRuch a, dok_MagRuch b, dok_MagRuch c");
            int nStrony = Strony();
            Assert.InRange(nStrony, 3, 512);
            Assert.Equal(nStrony, Strony());
        }
    }
}
