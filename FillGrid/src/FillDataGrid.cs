using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace FillGrid
{
    public class FillDataGrid
    {
        /// <summary>
        /// Uses no parameters and passes 1 as the c value, which goes to the connection
        /// constructor.
        /// </summary>
        public void FillGrid(string sql, DataGridView dgv)
        {
            FillGrid(sql, dgv, null);
        }

        /// <summary>
        /// Same as the first overload, but with the caller's c instead of 1.
        /// </summary>
        public void FillGrid(string sql, DataGridView dgv, byte c)
        {
            FillGrid(sql, dgv, null, c);
        }

        /// <summary>
        /// Adds the caller's parameters and passes 1 as c.
        /// </summary>
        public void FillGrid(string sql, DataGridView dgv, List<OdbcParameter> para)
        {
            FillGrid(sql, dgv, para, 1);
        }

        /// <summary>
        /// Queries through a new connection, binds the result to the grid, then styles columns by
        /// their data type.
        /// </summary>
        public void FillGrid(string sql, DataGridView dgv, List<OdbcParameter> para, byte c)
        {
            using (SQLcon.DBconnection con = new SQLcon.DBconnection(c))
            {
                con.Conopen();
                using (OdbcCommand cmd = new OdbcCommand(sql, con.Getcon()))
                {
                    // A null list runs the SQL as is; ODBC binds parameters by position, so list
                    // order must match the placeholders.
                    if (para != null)
                    {
                        foreach (OdbcParameter par in para)
                        {
                            cmd.Parameters.Add(par);
                        }
                    }

                    using (OdbcDataAdapter sda = new OdbcDataAdapter(cmd))
                    {
                        using (DataSet ds = new DataSet())
                        {
                            // Names the table Data1 so that DataMember below can select it.
                            sda.Fill(ds, "Data1");
                            // Unbound first: Mono's grid fails to rebind a grid that has rows.
                            dgv.DataSource = null;
                            dgv.DataSource = ds;
                            dgv.DataMember = "Data1";
                        }
                    }
                }
            }

            // Runs after the connection is closed, because the grid already holds the filled data.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].ValueType == typeof(DateTime))
                {
                    dgv.Columns[i].DefaultCellStyle.Format = "yyyy-MMM-dd";
                }
                else if (dgv.Columns[i].ValueType == typeof(double) || dgv.Columns[i].ValueType == typeof(decimal))
                {
                    // N2 shows 1234.5 as 1,234.50 with the current culture's separators,
                    // right-aligned.
                    dgv.Columns[i].DefaultCellStyle.Format = "N2";
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else if (dgv.Columns[i].ValueType == typeof(float))
                {
                    // Float columns are only centered; they keep the default number format.
                    dgv.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }
        }
    }
}
