/*
 * Runs SQL text on an open Firebird connection and returns the result as combo box items, a live
 * reader, a single value or an in-memory DataTable. Every method catches all exceptions: failures
 * give null, or for the combo box, keep whatever items were added before the error. Every method
 * but TableFromQuery disposes its own command and reader.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Telvotia
{
    public class FirebirdUtils
    {
        /// <summary>
        /// Column 0 becomes the item value and column 1 its caption, and items are appended, so
        /// existing entries stay.
        /// </summary>
        public static void FillComboboxWithSSQuery(string strQuery, ComboBox cb, FbConnection conn)
        {
            try
            {
                using FbCommand cmd = new FbCommand(strQuery, conn);
                using FbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    ControlItem MyItem = new ControlItem();
                    // A query with fewer than two columns throws here, and the empty catch leaves
                    // the box unchanged.
                    MyItem.Caption = reader[1].ToString();
                    MyItem.Value = reader[0];
                    cb.Items.Add(MyItem);
                }
                reader.Close();
            }
            catch (Exception)
            {
            }
        }
 
        public static FbDataReader TableFromQuery(string strQuery, FbConnection conn)
        {
            try
            {
                FbCommand cmd = new FbCommand(strQuery, conn);
                FbDataReader reader = cmd.ExecuteReader();

                // The caller owns the returned reader and must close it.
                return reader;
            }
            catch (Exception)
            {
                return null;
            }

        }

        public static object GetValueFromQuery(string strQuery, FbConnection conn)
        {
            try
            {
                using FbCommand cmd = new FbCommand(strQuery, conn);
                using FbDataReader reader = cmd.ExecuteReader();
                // An empty result makes reader[0] throw, which is caught and gives null, the same
                // as a failed query.
                reader.Read();
                // Only the first row's first column is returned, and a SQL NULL comes back as
                // DBNull.Value rather than null.
                return reader[0];
            }
            catch (Exception)
            {
                return null;
            }

        }

        public static DataTable TableFromFirebirdQuery(string strQuery, FbConnection conn)
        {
            try
            {
                DataTable NewTable = new DataTable();
                using FbCommand cmd = new FbCommand(strQuery, conn);
                using FbDataReader reader = cmd.ExecuteReader();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // Columns take the provider's field types, so the stored values keep their CLR
                    // types.
                    DataColumn column = new DataColumn(reader.GetName(i), reader.GetFieldType(i));
                    NewTable.Columns.Add(column);
                }
                while (reader.Read())
                {
                    DataRow NewRow = NewTable.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        NewRow[i] = reader[i];
                    }
                    NewTable.Rows.Add(NewRow);
                }
                return NewTable;
            }
            catch (Exception)
            {
                // An error partway through the rows discards the rows already read.
                return null;
            }

        }

    }

}
