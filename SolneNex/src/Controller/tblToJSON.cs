/*
 * Reads a table's column names and SQL types from INFORMATION_SCHEMA, then returns each row whose
 * Sync column is '0' as a dictionary keyed by column name, with values converted according to the
 * column's type. Both queries go through the shared CMD.dr reader, so the column-list reader must
 * be closed before the row query is opened.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;
using SolneNex.Model;
using SolneNex.View;
using SQLexecute;

namespace SolneNex.Controller
{
    /// <summary>
    /// Converts any table to JSON using the "Sync" column
    /// </summary>
    public class tblToJSON
    {
        public List<Dictionary<string, object>> ToJSON(string tbl)
        {
            var dicCols = new Dictionary<string, string>();
            // The table name is passed as a parameter here, so an unknown name yields no columns
            // rather than an error.
            CMD.dr.Readerdata("SELECT COLUMN_NAME,DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = ?",
                new List<OdbcParameter>() { new OdbcParameter("?", tbl) }, (byte)MainSections.NONE);
            while (CMD.dr.Rread().Read()) { dicCols.Add(CMD.dr.Rread()["COLUMN_NAME"].ToString(), CMD.dr.Rread()["DATA_TYPE"].ToString()); }
            CMD.dr.Conreaderclose();
            var jsonObj = new List<Dictionary<string, object>>();
            // With no columns found, the method returns an empty list and never runs the row
            // query.
            if (dicCols.Count == 0)
                return jsonObj;
            // LIKE '0' has no wildcard, so it selects the same rows as Sync = '0'.
            CMD.dr.Readerdata("SELECT * FROM " + tbl + " WHERE Sync LIKE '0'");
            while (CMD.dr.Rread().Read())
            {
                var rdict = new Dictionary<string, object>();
                foreach (KeyValuePair<string, string> columns in dicCols)
                {
                    // Text columns are checked before the DBNull test, so a NULL text value
                    // becomes an empty string, not null. Columns of any type not listed here, such
                    // as nvarchar or bigint, are left out of the row dictionary.
                    if (columns.Value == "varchar" || columns.Value == "text")
                        rdict.Add(columns.Key, CMD.dr.Rread()[columns.Key].ToString());
                    else if (CMD.dr.Rread()[columns.Key] == DBNull.Value)
                        rdict.Add(columns.Key, null);
                    else if (columns.Value == "real" || columns.Value == "money")
                        rdict.Add(columns.Key, Convert.ToDouble(CMD.dr.Rread()[columns.Key].ToString()));
                    else if (columns.Value == "int")
                        rdict.Add(columns.Key, Convert.ToInt32(CMD.dr.Rread()[columns.Key].ToString()));
                    else if (columns.Value == "bit")
                        rdict.Add(columns.Key, Convert.ToByte(CMD.dr.Rread()[columns.Key]));
                    else if (columns.Value == "datetime")
                        rdict.Add(columns.Key, DateTime.Parse(CMD.dr.Rread()[columns.Key].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));

                }

                jsonObj.Add(rdict);
            }
            CMD.dr.Conreaderclose();





            return jsonObj;
        }
    }
}
