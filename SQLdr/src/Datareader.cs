/*
 * Runs an ODBC query and keeps the open reader and its connection in fields, so calls must go
 * Readerdata, then Rread to get rows, then Conreaderclose to release both.
 */
using System;
using System.Collections.Generic;
using SQLcon;
using System.Data.Odbc;

namespace SQLdr
{
    public class Datareader
    {
        private DBconnection dbc;
        private OdbcDataReader oddr;
        public void Readerdata(String sql)
        {
            Readerdata(sql, null);
        }
        public void Readerdata(String sql, byte c)
        {
            Readerdata(sql, null, c);
        }
        public void Readerdata(String sql, List<OdbcParameter> para)
        {
            // Overloads without a byte pass 1 through to the DBconnection constructor.
            Readerdata(sql, para, 1);
        }
        public void Readerdata(String sql, List<OdbcParameter> para, byte c)
        {
            // The connection stays open after this method returns because the stored reader still
            // needs it.
            dbc = new DBconnection(c);
            dbc.Conopen();
            using (OdbcCommand comm = new OdbcCommand(sql, dbc.Getcon()))
            {
                if (para != null)
                {
                    foreach (OdbcParameter par in para)
                    {
                        comm.Parameters.Add(par);
                    }
                }
                oddr = comm.ExecuteReader();
            }
        }
        public OdbcDataReader Rread()
        {
            return oddr;
        }
        /// <summary>
        /// Called before Readerdata, both fields are still null and this throws
        /// NullReferenceException.
        /// </summary>
        public void Conreaderclose()
        {
            oddr.Close();
            oddr.Dispose();
            dbc.Dispose();
        }
    }
}
