/*
 * Runs one SQL statement that returns no rows against MySQL, opening a new connection for each
 * call and disposing it after the statement runs; the overload without parameters passes null.
 */
using Mysqlcon;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace MysqlExecute
{
    public class EXecute
    {
        public void InsertUpdate(string sql)
        {
            InsertUpdate(sql, null);
        }
        public void InsertUpdate(string sql, List<MySqlParameter> para)
        {
            using (DBconnection cn = new DBconnection())
            {

                cn.Conopen();
                using (MySqlCommand cmd = new MySqlCommand(sql, cn.Getcon()))
                {

                    // A null list means the statement runs with no parameters.
                    if (para != null)
                    {
                        foreach (MySqlParameter pra in para)
                            cmd.Parameters.Add(pra);
                    }
                    // The affected-row count is discarded, and any exception still disposes the
                    // command and connection.
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
