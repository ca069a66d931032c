/*
 * Startup and connection switching for the main window. OnLoad lets a subclass build its controls,
 * offers the licence prompt in demo mode, then reopens the provider and connection string saved
 * under the application's root key. Polacz, reached from there or from the link, swaps in the new
 * connection, saves it, passes it to the combos, empties the grids and restores the saved combo
 * choices.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Microsoft.Win32;
using Telvotia.Controls;
using Telvotia.Dialogs;

namespace Telvotia.Forms
{
    /// <summary>
    /// The program's main window: the licence prompt at the start, and the database connection
    /// chosen through m_PolaczenieLink and opened again at the next start.
    /// </summary>
    public class TworMainForm : TworForm
    {
        protected string m_strDemoTekst = "";
        protected Label m_DBLabel = null;
        protected LinkLabel m_PolaczenieLink = null;

        /// <summary>
        /// Called before the link is wired, so a subclass creates m_DBLabel and m_PolaczenieLink
        /// here; either one left null is skipped.
        /// </summary>
        protected virtual void InitControls() { }

        protected virtual void RefreshDBInfo()
        {
            if (m_DBLabel != null)
                m_DBLabel.Text = _sqlConn == null ? "(brak)" : _sqlConn.DataSource + " / " + _sqlConn.Database;
        }

        /// <summary>
        /// Only hands the connection to each registered combo. RestoreControls later matches saved
        /// values only among items the combos already hold.
        /// </summary>
        protected virtual void LoadDynamicConrolsWithSqlConn()
        {
            foreach (TworComboBox cb in m_DynCombos.Values)
                cb.SetConnection(_sqlConn);
        }

        protected override void OnLoad(EventArgs e)
        {
            TworApplication app = TworApplication.getInstance();
            Text = app.GetName() + " " + app.GetVersion();
            InitControls();
            if (m_PolaczenieLink != null)
                m_PolaczenieLink.LinkClicked += m_PolaczenieLink_LinkClicked;
            if (app.IsDemo() && MessageBox.Show(m_strDemoTekst, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string strLicencja = TekstDialog.Pobierz("Licencja", "Numer licencji programu o kodzie " + app.GetProductCode() + " (" + app.GetWebsite() + "):");
                // Null means the prompt was cancelled, and nothing is shown; a refused number
                // leaves the program in demo mode.
                if (strLicencja != null && !app.SetLicencja(strLicencja))
                    MessageBox.Show("Nieprawidłowy numer licencji. Program pozostaje w wersji demonstracyjnej.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Nothing is opened at first start, when no Provider value has been saved. A failed
            // reopen shows its message and leaves _sqlConn null.
            using (RegistryKey key = app.OpenKey(""))
                if (key.GetValue("Provider") != null)
                    Polacz((string)key.GetValue("Provider"), (string)key.GetValue("ConnectionString"));
            RefreshDBInfo();
            base.OnLoad(e);
        }

        private void m_PolaczenieLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (PolaczenieDialog dlg = new PolaczenieDialog())
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    Polacz(dlg.Provider, dlg.ConnectionString);
        }

        /// <summary>
        /// Opens a connection through the named ADO.NET provider. One that opens replaces the previous,
        /// is remembered, and reloads the combos; a failure is shown and the previous one stays.
        /// </summary>
        private void Polacz(string strProvider, string strConnectionString)
        {
            try
            {
                // The new connection is opened before the old one is closed, so a bad provider or
                // connection string leaves the previous connection in use.
                DbConnection conn = DbProviderFactories.GetFactory(strProvider).CreateConnection();
                conn.ConnectionString = strConnectionString;
                conn.Open();
                if (_sqlConn != null)
                    _sqlConn.Close();
                _sqlConn = conn;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Połączenie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Saved only after a successful open, so the next start does not retry a failing
            // choice.
            using (RegistryKey key = TworApplication.getInstance().OpenKey(""))
            {
                key.SetValue("Provider", strProvider);
                key.SetValue("ConnectionString", strConnectionString);
            }
            LoadDynamicConrolsWithSqlConn();
            foreach (DataGridView grid in m_Grids.Values)
            {
                // Rows from the old database are dropped, and the grids stay empty until
                // refreshed.
                grid.Rows.Clear();
                grid.Columns.Clear();
            }
            RestoreControls();
            RefreshDBInfo();
        }
    }
}
