using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telvotia.Data;
using Telvotia.Dialogs;

namespace Telvotia.Grid
{
    /// <summary>
    /// A grid that shows the result of its query, with the tools switched on by the m_bEnable* flags
    /// before Initialize(): context menu, copy, filter, search, print and info.
    /// </summary>
    public class TworGrid : DataGridView
    {
        public bool m_bEnableCopy = false;
        public bool m_bEnableFilter = false;
        public bool m_bEnableSearch = false;
        public bool m_bEnableMenu = false;
        public bool m_bEnablePrint = false;
        public bool m_bEnableInfo = false;
        public string m_strTytul = "";
        public PrintDocument m_Wydruk = new PrintDocument();

        private string m_strQuery = "";
        private Hashtable m_Controls = new Hashtable();
        private int m_nWydrukWiersz = 0;

        public TworGrid()
        {
            m_Wydruk.BeginPrint += (s, e) => m_nWydrukWiersz = 0;
            m_Wydruk.PrintPage += m_Wydruk_PrintPage;
        }

        public void SetQuery(string strQuery) { m_strQuery = strQuery; }

        /// <summary>
        /// Ties a control to a token of the query: RefreshGrid puts the control's value in its place.
        /// </summary>
        public void AddToControlsHashtable(Control control, string strToken) { m_Controls[strToken] = control; }

        public void Initialize()
        {
            if (!m_bEnableMenu)
                return;
            ContextMenuStrip = new ContextMenuStrip();
            if (m_bEnableCopy)
                ContextMenuStrip.Items.Add("Kopiuj", null, (s, e) => Kopiuj());
            if (m_bEnableFilter)
                ContextMenuStrip.Items.Add("Filtruj...", null, (s, e) => Filtruj(TekstDialog.Pobierz("Filtruj", "Pokaż wiersze zawierające tekst (pusty pokazuje wszystkie):")));
            if (m_bEnableSearch)
                ContextMenuStrip.Items.Add("Szukaj...", null, (s, e) => Szukaj(TekstDialog.Pobierz("Szukaj", "Szukany tekst:")));
            if (m_bEnablePrint)
                ContextMenuStrip.Items.Add("Drukuj...", null, (s, e) => Drukuj());
            if (m_bEnableInfo)
                ContextMenuStrip.Items.Add("Informacje", null, (s, e) => MessageBox.Show(m_strTytul + "\nLiczba wierszy: " + WidoczneWiersze().Count, "Informacje", MessageBoxButtons.OK, MessageBoxIcon.Information));
        }

        /// <summary>
        /// Runs the query with each token replaced by its control's value (a combo's selected item
        /// value, a date as yyyy-MM-dd) and shows the result in columns named by the query's aliases.
        /// </summary>
        public void RefreshGrid(DbConnection conn)
        {
            string strQuery = m_strQuery;
            foreach (DictionaryEntry entry in m_Controls)
            {
                object value = ((Control)entry.Value).Text;
                if (entry.Value is ComboBox && ((ComboBox)entry.Value).SelectedItem is ControlItem)
                    value = ((ControlItem)((ComboBox)entry.Value).SelectedItem).Value;
                else if (entry.Value is DateTimePicker)
                    value = ((DateTimePicker)entry.Value).Value.ToString("yyyy-MM-dd");
                strQuery = strQuery.Replace((string)entry.Key, value.ToString());
            }
            DataTable table = DbUtils.TableFromQuery(strQuery, conn);
            Rows.Clear();
            Columns.Clear();
            foreach (DataColumn column in table.Columns)
                Columns[Columns.Add(column.ColumnName, column.ColumnName)].ValueType = column.DataType;
            foreach (DataRow row in table.Rows)
                Rows.Add(row.ItemArray);
        }

        public void SetCurrencyColumn(string strColumn)
        {
            Columns[strColumn].DefaultCellStyle.Format = "N2";
            Columns[strColumn].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        public object GetSelectedValue(string strColumn)
        {
            return CurrentRow.Cells[strColumn].Value;
        }

        /// <summary>
        /// The selected rows, with the column headers, go to the clipboard as tab-separated text.
        /// </summary>
        public void Kopiuj()
        {
            List<DataGridViewColumn> columns = WidoczneKolumny();
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join("\t", columns.Select(c => c.HeaderText)));
            foreach (DataGridViewRow row in WidoczneWiersze().Where(r => r.Selected))
                sb.AppendLine(string.Join("\t", columns.Select(c => Convert.ToString(row.Cells[c.Index].FormattedValue))));
            Clipboard.SetDataObject(sb.ToString(), true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (m_bEnableCopy && keyData == (Keys.Control | Keys.C))
            {
                Kopiuj();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows only the rows with a visible cell that contains the text; an empty text shows all.
        /// </summary>
        public void Filtruj(string strTekst)
        {
            if (strTekst == null)
                return;
            CurrentCell = null;
            List<DataGridViewColumn> columns = WidoczneKolumny();
            foreach (DataGridViewRow row in Rows)
                row.Visible = Zawiera(row, columns, strTekst);
        }

        /// <summary>
        /// Selects the next shown row after the current one that contains the text, from the top
        /// again after the last; a message says when none does.
        /// </summary>
        public void Szukaj(string strTekst)
        {
            if (strTekst == null)
                return;
            List<DataGridViewColumn> columns = WidoczneKolumny();
            int nStart = CurrentRow == null ? -1 : CurrentRow.Index;
            for (int i = 1; i <= Rows.Count; i++)
            {
                DataGridViewRow row = Rows[(nStart + i) % Rows.Count];
                if (row.Visible && Zawiera(row, columns, strTekst))
                {
                    CurrentCell = row.Cells[columns[0].Index];
                    row.Selected = true;
                    return;
                }
            }
            MessageBox.Show("Nie znaleziono: " + strTekst, "Szukaj", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Drukuj()
        {
            using (PrintPreviewDialog dlg = new PrintPreviewDialog())
            {
                dlg.Document = m_Wydruk;
                dlg.ShowDialog(FindForm());
            }
        }

        private bool Zawiera(DataGridViewRow row, List<DataGridViewColumn> columns, string strTekst)
        {
            return columns.Any(c => Convert.ToString(row.Cells[c.Index].FormattedValue).IndexOf(strTekst, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        private List<DataGridViewColumn> WidoczneKolumny()
        {
            return Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
        }

        private List<DataGridViewRow> WidoczneWiersze()
        {
            return Rows.Cast<DataGridViewRow>().Where(r => r.Visible).ToList();
        }

        /// <summary>
        /// Each page has the title and the column headers, then as many shown rows as fit.
        /// </summary>
        private void m_Wydruk_PrintPage(object sender, PrintPageEventArgs e)
        {
            List<DataGridViewColumn> columns = WidoczneKolumny();
            List<DataGridViewRow> rows = WidoczneWiersze();
            float fWysokosc = Font.GetHeight(e.Graphics) + 4;
            float fSzerokosc = (float)e.MarginBounds.Width / Math.Max(columns.Count, 1);
            float y = e.MarginBounds.Top;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(m_strTytul, bold, Brushes.Black, e.MarginBounds.Left, y);
                y += 2 * fWysokosc;
                for (int i = 0; i < columns.Count; i++)
                    e.Graphics.DrawString(columns[i].HeaderText, bold, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * fSzerokosc, y, fSzerokosc, fWysokosc));
            }
            y += fWysokosc;
            for (; m_nWydrukWiersz < rows.Count && y + fWysokosc <= e.MarginBounds.Bottom; m_nWydrukWiersz++, y += fWysokosc)
                for (int i = 0; i < columns.Count; i++)
                    e.Graphics.DrawString(Convert.ToString(rows[m_nWydrukWiersz].Cells[columns[i].Index].FormattedValue), Font, Brushes.Black, new RectangleF(e.MarginBounds.Left + i * fSzerokosc, y, fSzerokosc, fWysokosc));
            e.HasMorePages = m_nWydrukWiersz < rows.Count;
        }
    }
}
