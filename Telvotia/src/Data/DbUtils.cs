using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace Telvotia.Data
{
    /// <summary>
    /// SQL helpers over any ADO.NET connection. Errors are left to the caller.
    /// </summary>
    public class DbUtils
    {
        public static DataTable TableFromQuery(string strQuery, DbConnection conn)
        {
            using (DbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = strQuery;
                DataTable table = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                    table.Load(reader);
                return table;
            }
        }

        /// <summary>
        /// Appends one item a row: column 0 is the value, column 1 the caption.
        /// </summary>
        public static void FillComboboxWithQuery(string strQuery, ComboBox cb, DbConnection conn)
        {
            foreach (DataRow row in TableFromQuery(strQuery, conn).Rows)
                cb.Items.Add(new ControlItem { Caption = row[1].ToString(), Value = row[0] });
        }
    }
}
