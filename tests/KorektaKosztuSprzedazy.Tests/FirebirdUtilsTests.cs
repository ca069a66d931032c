/*
 * Integration tests for FirebirdUtils on a throwaway Firebird database. xUnit builds a new
 * instance for each test, so the constructor recreates the database with a two-row MAGAZYN table
 * and Dispose closes it. The tests check the data the helpers return, that each helper lets go of
 * the table so it can be dropped, and that a failing query or an empty result comes back as null
 * or as no items.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Telvotia;
using Xunit;

namespace KorektaKosztuSprzedazy.Tests
{
    /// <summary>
    /// FirebirdUtils against the Firebird server that run.sh starts, on a database the tests create.
    /// </summary>
    public class FirebirdUtilsTests : IDisposable
    {
        private FbConnection m_Conn;

        public FirebirdUtilsTests()
        {
            string strPolaczenie = "DataSource=127.0.0.1;Port=3050;Database=/tmp/telvotia_test.fdb;User=SYSDBA;Password="
                                   + Environment.GetEnvironmentVariable("FIREBIRD_PASSWORD");
            // The final true allows overwriting the file an earlier test left behind.
            FbConnection.CreateDatabase(strPolaczenie, 4096, true, true);
            m_Conn = new FbConnection(strPolaczenie);
            m_Conn.Open();
            foreach (string strSql in new[] { "create table MAGAZYN (ID integer, NAZWA varchar(30))",
                                              "insert into MAGAZYN values (1, 'Główny')", "insert into MAGAZYN values (2, 'Pomocniczy')" })
                using (FbCommand cmd = new FbCommand(strSql, m_Conn))
                    cmd.ExecuteNonQuery();
        }

        public void Dispose()
        {
            m_Conn.Close();
            // Clearing the pools drops the pooled server connection too, so the next test can
            // recreate the database file.
            FbConnection.ClearAllPools();
        }

        [Fact]
        public void Zapytania_zwracaja_dane()
        {
            ComboBox cb = new ComboBox();
            // This item stays, and the helper appends the two rows after it, giving three items.
            cb.Items.Add("(wszystkie)");
            FirebirdUtils.FillComboboxWithSSQuery("select ID, NAZWA from MAGAZYN order by ID", cb, m_Conn);
            Assert.Equal(3, cb.Items.Count);
            Assert.Equal("Pomocniczy", ((ControlItem)cb.Items[2]).Caption);
            // Comparing with int 2 shows that Value keeps the column's integer type rather than
            // becoming a string.
            Assert.Equal(2, ((ControlItem)cb.Items[2]).Value);

            Assert.Equal("Główny", FirebirdUtils.GetValueFromQuery("select NAZWA from MAGAZYN where ID = 1", m_Conn));

            DataTable table = FirebirdUtils.TableFromFirebirdQuery("select ID, NAZWA from MAGAZYN order by ID", m_Conn);
            Assert.Equal(new[] { "ID", "NAZWA" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray());
            Assert.Equal(typeof(int), table.Columns["ID"].DataType);
            Assert.Equal(new object[] { 1, 2 }, table.Rows.Cast<DataRow>().Select(r => r["ID"]).ToArray());

            // This helper returns a reader rather than a table, and the test disposes it.
            using (FbDataReader reader = FirebirdUtils.TableFromQuery("select count(*) from MAGAZYN", m_Conn))
            {
                Assert.True(reader.Read());
                Assert.Equal(2, Convert.ToInt32(reader[0]));
            }
        }

        /// <summary>
        /// A statement left open on the connection keeps its table in use.
        /// </summary>
        [Fact]
        public void Zapytania_zwalniaja_tabele()
        {
            FirebirdUtils.FillComboboxWithSSQuery("select ID, NAZWA from MAGAZYN", new ComboBox(), m_Conn);
            FirebirdUtils.GetValueFromQuery("select NAZWA from MAGAZYN where ID = 1", m_Conn);
            FirebirdUtils.TableFromFirebirdQuery("select ID, NAZWA from MAGAZYN", m_Conn);
            // The last test expects null for two columns named ID, so this call goes down that
            // path, which must release the table too.
            FirebirdUtils.TableFromFirebirdQuery("select ID, ID from MAGAZYN", m_Conn);
            // The drop fails while any statement from the helpers above still holds MAGAZYN.
            using (FbCommand cmd = new FbCommand("drop table MAGAZYN", m_Conn))
                cmd.ExecuteNonQuery();
        }

        [Fact]
        public void Bledy_i_brak_wynikow_daja_null()
        {
            ComboBox cb = new ComboBox();
            // A missing table throws nothing here; the combo just stays empty.
            FirebirdUtils.FillComboboxWithSSQuery("select ID from BRAK_TABELI", cb, m_Conn);
            Assert.Empty(cb.Items);
            Assert.Null(FirebirdUtils.GetValueFromQuery("select NAZWA from MAGAZYN where ID = 99", m_Conn));
            Assert.Null(FirebirdUtils.TableFromFirebirdQuery("select ID, ID from MAGAZYN", m_Conn));
            Assert.Null(FirebirdUtils.TableFromQuery("select ID from BRAK_TABELI", m_Conn));
        }
    }
}
