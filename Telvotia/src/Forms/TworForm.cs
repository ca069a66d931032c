using System.Collections;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Telvotia.Controls;

namespace Telvotia.Forms
{
    /// <summary>
    /// Base of the program's forms: the connection, and the registered controls. A control registered
    /// with AddToControlsHashtable keeps its choice under the application's key and _strFormName.
    /// </summary>
    public class TworForm : Form
    {
        protected string _strFormName = "";
        protected DbConnection _sqlConn = null;
        protected Hashtable m_Controls = new Hashtable();
        protected Hashtable m_DynCombos = new Hashtable();
        protected Hashtable m_Grids = new Hashtable();

        public void SetConnection(DbConnection conn) { _sqlConn = conn; }

        protected void AddToControlsHashtable(Control control, string strName) { m_Controls[strName] = control; }
        protected void AddToDynCombosHashtable(TworComboBox cb, string strName) { m_DynCombos[strName] = cb; }
        protected void AddToGridsHashtable(DataGridView grid, string strName) { m_Grids[strName] = grid; }

        /// <summary>
        /// Selects in each registered combo the item whose value was saved; a combo not filled yet
        /// keeps what it has.
        /// </summary>
        protected void RestoreControls()
        {
            using (RegistryKey key = TworApplication.getInstance().OpenKey(_strFormName))
                foreach (DictionaryEntry entry in m_Controls)
                {
                    ComboBox cb = entry.Value as ComboBox;
                    object saved = key.GetValue((string)entry.Key);
                    ControlItem item = cb == null || saved == null ? null
                        : cb.Items.OfType<ControlItem>().FirstOrDefault(i => i.Value.ToString() == saved.ToString());
                    if (item != null)
                        cb.SelectedItem = item;
                }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            using (RegistryKey key = TworApplication.getInstance().OpenKey(_strFormName))
                foreach (DictionaryEntry entry in m_Controls)
                    if (entry.Value is ComboBox && ((ComboBox)entry.Value).SelectedItem is ControlItem)
                        key.SetValue((string)entry.Key, ((ControlItem)((ComboBox)entry.Value).SelectedItem).Value.ToString());
        }
    }
}
