/*
 * Fills a Windows Forms combo box with the first column of each row a MySQL query returns,
 * replacing its earlier items.
 */
using Mysqlcon;

namespace MysqlLoadcbo
{
    public class LoadCombo
    {
        public void Lcbo(string sql, System.Windows.Forms.ComboBox cbo)
        {
            // Clearing happens first, so a failed query leaves the box empty.
            cbo.Items.Clear();
            DBconnection conn = new DBconnection();

            using (conn)
            {
                conn.Conopen();//数据库连接
                using (MySql.Data.MySqlClient.MySqlCommand comm = new MySql.Data.MySqlClient.MySqlCommand(sql, conn.Getcon()))
                {
                    using (MySql.Data.MySqlClient.MySqlDataReader sqldr = comm.ExecuteReader())
                    {
                        while (sqldr.Read())//读取全部的内容
                        {
                            // Any extra selected columns are ignored.
                            cbo.Items.Add(sqldr[0].ToString());
                        }
                    }
                }
            }
        }
    }
}
