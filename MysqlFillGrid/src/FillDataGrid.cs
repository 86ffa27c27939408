using Mysqlcon;

namespace MysqlFillGrid
{
    public class FillDataGrid
    {
        public void FillGrid(string sql , System.Windows.Forms.DataGridView dgv)
        {

            using (DBconnection dbcon = new DBconnection())
            {
                dbcon.Conopen();

                using(MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, dbcon.Getcon()))
                using(MySql.Data.MySqlClient.MySqlDataAdapter adp = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                using (System.Data.DataSet ds = new System.Data.DataSet())
                {
                    // Fill opens the command's connection itself if closed and loads all rows into
                    // a table named "Data1"; the grid reads that name back through DataMember.
                    adp.Fill(ds, "Data1");

                    // The grid keeps the DataSet as its source after the using block disposes it.
                    // Unbound first: Mono's grid fails to move a filled, auto-sized grid straight
                    // to another source.
                    dgv.DataSource = null;
                    dgv.DataSource = ds;
                    dgv.DataMember = "Data1";
                }
            }
        }
    }
}
