using System.Data;
using System.Data.Common;

namespace Tworsoft.DBUtils
{
    public static class Sql
    {
        /// <summary>
        /// Runs the query on the connection and returns all its rows. The table is filled row by
        /// row rather than by DataTable.Load, which takes keys from the reader's schema and merges
        /// rows that share a key value, such as the dok_Id of several positions.
        /// </summary>
        public static DataTable TableFromQuery(string strZapytanie, DbConnection sqlConn)
        {
            DataTable dtTabela = new DataTable();
            sqlConn.Open();
            try
            {
                using (DbCommand polecenie = sqlConn.CreateCommand())
                {
                    polecenie.CommandText = strZapytanie;
                    using (DbDataReader czytnik = polecenie.ExecuteReader())
                    {
                        for (int i = 0; i < czytnik.FieldCount; i++)
                        {
                            dtTabela.Columns.Add(czytnik.GetName(i), czytnik.GetFieldType(i));
                        }
                        object[] wartosci = new object[czytnik.FieldCount];
                        while (czytnik.Read())
                        {
                            czytnik.GetValues(wartosci);
                            dtTabela.Rows.Add(wartosci);
                        }
                    }
                }
            }
            finally
            {
                sqlConn.Close();
            }
            return dtTabela;
        }
    }
}
