/*
 * Static shared objects used across the program, chiefly the datalist queue that controllers fill
 * with SQL statements and their parameters. Execute passes the whole queue to exq.InsertUpdate.
 * Cleardatalist is the only member here that empties it. The readers and the parameter lists are
 * single shared instances, so all callers use the same objects.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using SQLexecute;
using SQLdr;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SolneNex.Common
{
    public static class CMD
    {
        public static Datareader dr = new Datareader();
        public static Datareader dr3 = new Datareader();
        public static FillGrid.FillDataGrid fg = new FillGrid.FillDataGrid();
        public static Loadcbo.LoadCombo Lc = new Loadcbo.LoadCombo();
        public static EXecute exq = new EXecute();
        public static List<OdbcParameter> _para = new List<OdbcParameter>();
        /// <summary>
        /// Each entry pairs one SQL text with its positional parameters; entries are added in call
        /// order and handed to InsertUpdate in that order.
        /// </summary>
        public static List<datalist> datalist = new List<datalist>();
        public static OdbcParameter _imgPara = new OdbcParameter("?", OdbcType.Image);


        #region Cleardatalist
        public static void Cleardatalist()
        {
            datalist.Clear();
        }
        #endregion
        #region Execute
        public static void Execute()
        {
            // The parameterless overload always passes RecordList = 1.
            Execute(1);
        }
        public static void Execute(byte RecordList)
        {
            exq.InsertUpdate(datalist, RecordList);
        }
        #endregion
    }
}
