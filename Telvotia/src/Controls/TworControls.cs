/*
 * Combos that list a query's rows after fixed leading items, each row becoming a ControlItem with
 * column 0 as Value and column 1 as Caption. SetConnection must be called before Fill, because the
 * query runs on that connection.
 */
using System.Data.Common;
using System.Windows.Forms;
using Telvotia.Data;

namespace Telvotia.Controls
{
    public class TworLabel : Label { }

    public class TworDateTimePicker : DateTimePicker { }

    /// <summary>
    /// A combo filled from the database: its fixed items first, then one a row; the first item is selected.
    /// </summary>
    public class TworComboBox : ComboBox
    {
        protected DbConnection _sqlConn = null;

        public void SetConnection(DbConnection conn) { _sqlConn = conn; }

        protected void Fill(string strQuery, params ControlItem[] fixedItems)
        {
            // Clearing first lets Fill run again, as after a reconnect, without duplicating items.
            Items.Clear();
            Items.AddRange(fixedItems);
            DbUtils.FillComboboxWithQuery(strQuery, this, _sqlConn);
            // Index 0 is the first fixed item. With no fixed items and no rows there is no index
            // 0, and this set throws.
            SelectedIndex = 0;
        }
    }

    public class MagazynComboBox : TworComboBox
    {
        public void Fill()
        {
            Fill("select mag_Id, mag_Nazwa from sl_Magazyn order by mag_Id",
                 new ControlItem { Caption = "(wszystkie)", Value = -1 });
        }
    }

    public class KategoriaComboBox : TworComboBox
    {
        public void Fill()
        {
            Fill("select kat_Id, kat_Nazwa from sl_Kategoria order by kat_Id",
                 new ControlItem { Caption = "(wszystkie)", Value = -1 },
                 new ControlItem { Caption = "(brak kategorii)", Value = 0 });
        }
    }
}
