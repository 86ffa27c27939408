using System;
using System.Collections.Generic;
using SQLcon;
using System.Windows.Forms;
using System.Data.Odbc;

namespace Loadcbo
{
    /// <summary>
    /// This is Loadcbo class is used to load the data into the ComboBox control.
    /// this class records are loaded SQL Table.
    /// even two columns data are loaded into the combo box
    /// while displaying the combo box show two columns delimited by "-"
    /// </summary>
    public class LoadCombo
    {

        /// <summary>
        /// These overloads default to one column, no first entry and connection index 1.
        /// </summary>
        public List<string> Lcbo(string sql, ComboBox cbo) { return Lcbo(sql, cbo, false, "", 1); }
        public List<string> Lcbo(string sql, ComboBox cbo, bool twof) { return Lcbo(sql, cbo, twof, "", 1); }
        public List<string> Lcbo(string sql, ComboBox cbo, byte c) { return Lcbo(sql, cbo, false, "", c); }
        public List<string> Lcbo(string sql, ComboBox cbo, string fin) { return Lcbo(sql, cbo, false, fin, 1); }
        public List<string> Lcbo(string sql, ComboBox cbo, bool twof, string fin) { return Lcbo(sql, cbo, twof, fin, 1); }
        public List<string> Lcbo(string sql, ComboBox cbo, bool twof, byte c) { return Lcbo(sql, cbo, twof, "", c); }
        public List<string> Lcbo(string sql, ComboBox cbo, string fin, byte c) { return Lcbo(sql, cbo, false, fin, c); }

        /// <summary>
        /// Load combo box data.
        /// </summary>
        /// <param name="sql">SQL statement that will pass to the SQL Server</param>
        /// <param name="cbo">Combo box object name</param>
        /// <param name="twof">boolean type that two column display and add item in combo</param>
        /// <param name="fin">string type that will be added as a first item in combo box</param>
        public List<string> Lcbo(string sql, ComboBox cbo, bool twof, string fin, byte c)
        {
            List<string> l = new List<string>();
            // Clearing first means repeated calls replace the items instead of adding to them, so
            // fin stays first.
            cbo.Items.Clear();
            // A null fin throws here, and a blank or whitespace fin adds no first entry.
            if (fin.Trim() != "") cbo.Items.Add(fin);
            using (DBconnection sc = new DBconnection(c))
            {
                // Execute sql statement into the cbo
                sc.Conopen();
                using (OdbcCommand cc = new OdbcCommand(sql, sc.Getcon()))
                {
                    using (OdbcDataReader dr = cc.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Two-column mode needs the query to return at least two columns, or
                            // dr[1] throws. Row ("10", "Cash") shows "10-Cash", and a NULL column
                            // shows as an empty string.
                            if (twof) cbo.Items.Add(dr[0].ToString() + "-" + dr[1].ToString());
                            else cbo.Items.Add(dr[0].ToString());
                            // The returned list matches the combo items but never includes fin.
                            if (twof) l.Add(dr[0].ToString() + "-" + dr[1].ToString());
                            else l.Add(dr[0].ToString());
                        }
                    }
                }
            }
            return l;
        }

        /// <summary>
        /// Load combo x box
        /// </summary>
        /// <param name="sql">SQL statement that will pass to the SQL Server instance</param>
        /// <param name="cbo">COmbo box name</param>
        /// <param name="twof">Two column true or false</param>
        /// <param name="fin">Value to add in the first of the combo list</param>
        /// <param name="c">SQL connection value index.</param>
        public List<string> LcboFill(string sql, ComboBox cbo, bool twof, string fin, byte c)
        {
            List<ComboItem> cbi = new List<ComboItem>();
            List<string> l = new List<string>();
            // The first entry's key equals its text, so selecting "All" gives the value "All".
            if (fin.Trim() != "") cbi.Add(new ComboItem { Key = fin, Val = fin });
            using (DBconnection dbc = new DBconnection(c))
            {
                // Execute sql statement into the cbo
                dbc.Conopen();
                using (OdbcCommand odc = new OdbcCommand(sql, dbc.Getcon()))
                {
                    using (OdbcDataReader odr = odc.ExecuteReader())
                    {
                        while (odr.Read())
                        {
                            // In this overload column 0 is the key and column 1 is the display
                            // text, with no joining.
                            if (twof) cbi.Add(new ComboItem { Key = odr[0].ToString(), Val = odr[1].ToString() });
                            else cbi.Add(new ComboItem { Key = odr[0].ToString(), Val = odr[0].ToString() });
                        }
                    }
                }
            }
            // The list is fully built before binding. "Val" and "Key" must stay the ComboItem
            // property names, or the binding fails.
            cbo.DataSource = cbi;
            cbo.DisplayMember = "Val";
            cbo.ValueMember = "Key";

            return l;
        }

        /// <summary>
        /// Load combo x box
        /// </summary>
        /// <param name="sql">SQL statement that will pass to the SQL Server instance</param>
        /// <param name="cbo">COmbo box name</param>
        /// <param name="twof">Two column true or false</param>
        /// <param name="fin">Value to add in the first of the combo list</param>
        /// <param name="c">SQL connection value index.</param>
        public List<string> LcboFill(string sql, ComboBox cbo, bool twof, string key, string fin, byte c)
        {
            List<ComboItem> cbi = new List<ComboItem>();
            List<string> l = new List<string>();
            if (fin.Trim() != "") cbi.Add(new ComboItem { Key = fin, Val = fin } );
            using (DBconnection dbc = new DBconnection(c))
            {
                // Execute sql statement into the cbo
                dbc.Conopen();
                using (OdbcCommand odc = new OdbcCommand(sql, dbc.Getcon()))
                {
                    using (OdbcDataReader odr = odc.ExecuteReader())
                    {
                        while (odr.Read())
                        {
                            // key is a column name looked up on every row, and a name missing from
                            // the result throws. Row ("10", "Cash") shows "10 - Cash", with spaces
                            // around the dash.
                            if (twof) cbi.Add(new ComboItem { Key = odr[key].ToString(), Val = odr[0].ToString() + " - " + odr[1].ToString() } );
                            else cbi.Add(new ComboItem { Key = odr[key].ToString(), Val = odr[0].ToString()});
                        }
                    }
                }
            }
            cbo.DataSource = cbi;
            cbo.DisplayMember = "Val";
            cbo.ValueMember = "Key";

            return l;
        }
    }
}
