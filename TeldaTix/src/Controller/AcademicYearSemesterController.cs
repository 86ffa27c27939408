/*
 * Reads rows of tblAcademicYearSemester and queues write statements for them, all through one
 * lazily created shared controller. Reads run a parameterised query through CMD.dr and map each
 * row onto AcademicYearSemester objects. GetList and SetList fill the same private list, so the
 * next call replaces the list a caller was handed. Save, Update and Delete run no SQL here: each
 * picks a statement by the MC.savetype, updatetype or deletetype value and appends it, with its
 * ordered parameters, to CMD.datalist. Most of these act on the single model held in
 * _AcademicYearSemester, while Update with Type3 walks the list.
 */
using System;
using System.Data.Odbc;
using System.Collections.Generic;
using SQLexecute;
using SolneNex.Model;
using CMD = SolneNex.Common.CMD;
using TeldaTix.Common;

namespace TeldaTix.Controller
{
    /// <summary>
    /// жёџУ»иУЇЉУђ▓жЙфТхБуДђ├жЇЎуИЏ
    /// </summary>
    public class AcademicYearSemesterController
    {
        #region ->тЇЋС╗Бтцё<-

        /// <summary>
        /// УЊЂУЪђт░▓жњ┐УиЪ
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// УфЪУЌјТѓЄ
        /// </summary>
        private static AcademicYearSemesterController _controller = null;
        /// <summary>
        /// тЇЋС╗бтЈѓУЙЙ
        /// </summary>
        public static AcademicYearSemesterController Instance
        {
            // Every read of Instance takes the lock, so a controller is created on first use and
            // the same object, with its model and list fields, is returned to every caller after
            // that.
            get
            {
                lock (padlock)
                {
                    // The null check sits inside the lock, so two threads arriving before the
                    // first construction cannot each build a controller.
                    if (_controller == null)
                        _controller = new AcademicYearSemesterController();
                    return _controller;
                }
            }
        }

        #endregion
        #region ->Сйют▒▒тїє<-
        /// <summary>
        /// Тќ┤тІИ
        /// </summary>
        private AcademicYearSemester _AcademicYearSemester = AcademicYearSemester.Instance;
        /// <summary>
        /// жЊЌтЎгуће
        /// </summary>
        private List<AcademicYearSemester> _AcademicYearSemesterlist = new List<AcademicYearSemester>();
        #endregion
        /// <summary>
        /// обетц
        /// </summary>
        #region ->GetModel<-
        /// <summary>
        /// УјитетЇЋТЮА
        /// </summary>
        public AcademicYearSemester GetModelByID(string p)
        {
            // ID is matched with LIKE against a string parameter, so a wildcard pattern can match
            // several rows; the private GetModel then keeps the last one read.
            string sql = "SELECT * FROM tblAcademicYearSemester WHERE ID LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();

            paral.Add(new OdbcParameter("?", p));
            return GetModel(sql, paral);
        }
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public AcademicYearSemester GetModel(string p)
        {
            // Runs the same ID query as GetModelByID.
            string sql = "SELECT * FROM tblAcademicYearSemester WHERE ID LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();

            paral.Add(new OdbcParameter("?", p));
            return GetModel(sql, paral);
        }
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="p"></param>
        /// <param name="paral"></param>
        /// <returns></returns>
        private AcademicYearSemester GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // The model is built before the query runs, so when no row matches the caller gets an
            // object holding the AcademicYearSemester(1) constructor values, never null.
            AcademicYearSemester model = new AcademicYearSemester(1);

            // CurrSection is passed as its byte value; both public callers leave it at
            // MainSections.NONE.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Each row overwrites the same model, so with several matches only the last row's
            // values survive; Status and Sync are not read here.
            while (CMD.dr.Rread().Read())
            {
                // A DBNull in ID or No makes Convert.ToInt32 throw.
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                model.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
                model.Year = CMD.dr.Rread()["Year"].ToString();
                model.No = Convert.ToInt32(CMD.dr.Rread()["No"]);
                model.Type = CMD.dr.Rread()["Type"].ToString();
            }
            // Conreaderclose is called once the loop ends, pairing with the Readerdata call above,
            // before the model is returned.
            CMD.dr.Conreaderclose();
            return model;
        }

        #endregion
        /// <summary>
        /// обетц
        /// </summary>
        #region ->GetList<-
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<AcademicYearSemester> GetList(string p)
        {
            // Filters on ProgramCode, so every year and semester row of one program comes back,
            // and a wildcard pattern can span several programs.
            string sql = "SELECT * FROM tblAcademicYearSemester WHERE ProgramCode LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();

            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="p"></param>
        /// <param name="paral"></param>
        /// <returns></returns>
        private List<AcademicYearSemester> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // The field list is cleared and reused rather than rebuilt, so a list returned earlier
            // is emptied and refilled by this call and by SetList.
            _AcademicYearSemesterlist.Clear();

            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // One new AcademicYearSemester is added per row, in the order the query yields them,
            // since no ORDER BY is given.
            while (CMD.dr.Rread().Read())
            {
                (_AcademicYearSemesterlist).Add(new AcademicYearSemester(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString(),
                    Year = CMD.dr.Rread()["Year"].ToString(),
                    No = Convert.ToInt32(CMD.dr.Rread()["No"]),
                    Type = CMD.dr.Rread()["Type"].ToString()
                });
            }
            CMD.dr.Conreaderclose();
            // The returned reference is the controller's own list, which Update with
            // ManagerType.Type3 later walks.
            return _AcademicYearSemesterlist;
        }
        #endregion
        /// <summary>
        /// Сйют▒▒тїє
        /// </summary>
        #region ->SetList<-
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public AcademicYearSemesterController SetList(List<Dictionary<string, object>> obj)
        {
            // The list's contents are replaced; an empty input leaves it empty, so a following
            // Type3 Update queues nothing.
            _AcademicYearSemesterlist.Clear();
            // Only the ID key is used. A dictionary without it throws KeyNotFoundException, and a
            // null value converts to 0.
            foreach (Dictionary<string, object> oob in obj)
            {
                (_AcademicYearSemesterlist).Add(new AcademicYearSemester(1)
                {
                    ID = Convert.ToInt32(oob["ID"])
                });
            }
            // Returning Instance lets a caller chain calls, as in SetList(rows).Update().
            return Instance;
        }
        #endregion
        /// <summary>
        /// тіарЈў
        /// </summary>
        #region ->Save<-
        /// <summary>
        /// ТЋ┤ТЁГТББСйток░?
        /// фЙъжфИт»?
        /// </summary>
        public void Save()
        {
            // Only savetype None and Type1 queue a statement; any other value makes Save do
            // nothing.
            if (MC.savetype == ManagerType.None)
            {
                //УфЪТљюУ┐ДТљ┤уЎИСйток░?
                _AcademicYearSemester.No = 0;
                // No and Type are set on the held model itself before it is queued, so these
                // values stay on it for later Save, Update or Delete calls.
                _AcademicYearSemester.Type = "";
                // This plain insert writes a row with No 0, the row a later Type1 save looks for.
                tblAcademicYearSemesterInsert(_AcademicYearSemester);
            }
            else if (MC.savetype == ManagerType.Type1)
            {
                // Type1 queues an update-or-insert keyed on ProgramCode, Year and No 0.
                tblAcademicYearSemesterInsert2(_AcademicYearSemester);
            }
        }
        #endregion
        /// <summary>
        /// ТЏ┤Тќ░
        /// </summary>
        #region ->Update<-
        /// <summary>
        /// тѕёТЉ╗СйЈТЮ╣Тјќтј▓ТљгТЌєс║Ц
        /// </summary>
        public void Update()
        {
            // With updatetype None the held model is written back by its ID. With Type3 each
            // listed item gets only its Sync flag set. Other values queue nothing.
            if (MC.updatetype == ManagerType.None)
            {
                tblAcademicYearSemesterUpdate(_AcademicYearSemester);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                // Items come from the last GetList or SetList call, with one queued statement per
                // item in list order.
                foreach (AcademicYearSemester item in _AcademicYearSemesterlist)
                {
                    tblAcademicYearSemesterUpdateSync(item);
                }
            }
        }
        #endregion
        /// <summary>
        /// тѕажЎц
        /// </summary>
        #region ->Delete<-
        /// <summary>
        /// тѕажЎц
        /// </summary>
        public void Delete()
        {
            // None deletes every row sharing the model's ProgramCode and Year, whatever its No and
            // Type. Type1 also matches the model's No and Type.
            if (MC.deletetype == ManagerType.None)
                tblAcademicYearSemesterDelete(_AcademicYearSemester);
            else if (MC.deletetype == ManagerType.Type1)
                tblAcademicYearSemesterDelete2(_AcademicYearSemester);
        }
        #endregion
        #region ->СйютцЄ->
        /// <summary>
        /// УИЅС╗Бте╝Тќ?
        /// </summary>
        private void tblAcademicYearSemesterInsert(AcademicYearSemester obj)
        {
            // The ? markers are positional, so the add order must match the INSERT column list.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.Year));
            paral.Add(new OdbcParameter("?", obj.No));
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.Sync));
            // The statement and its parameters are appended to CMD.datalist instead of being run,
            // so this method alone writes nothing to the table.
            CMD.datalist.Add(new datalist()
            {
                sql = "INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)",
                para = paral
            });
        }
        /// <summary>
        /// жЄФТЏ┤Тќ?
        /// </summary>
        private void tblAcademicYearSemesterInsert2(AcademicYearSemester obj)
        {
            // Twelve positional parameters in three groups: four for SET, two for WHERE, and six
            // for the INSERT. ProgramCode, Year and No through Sync therefore each appear twice.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.No));
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.Year));




            // The second group feeds the INSERT branch, in VALUES column order.
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.Year));
            paral.Add(new OdbcParameter("?", obj.No));
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.Sync));
            // In this T-SQL batch the UPDATE fills the row with No = 0 for the same ProgramCode
            // and Year. If @@ROWCOUNT = 0, none matched and a new row is inserted. Example: after
            // a None save for program A, year B, a Type1 save with No 2 turns that row into No 2.
            // A second Type1 save with No 3 finds no No 0 row and inserts a separate row.
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET No=?, Type=?, Status=?, Sync=? WHERE ProgramCode  LIKE ? AND Year LIKE ? AND No = 0 IF @@ROWCOUNT = 0 INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)",
                para = paral
            });
        }
        /// <summary>
        /// жЄФТЏ┤Тќ?
        /// </summary>
        private void tblAcademicYearSemesterUpdate(AcademicYearSemester obj)
        {
            // ProgramCode is not in the SET list, so an update never moves a row to another
            // program; the row is chosen by ID, bound last to match the final ?.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Year));
            paral.Add(new OdbcParameter("?", obj.No));
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET Year=?, No=?, Type=?, Status=?, Sync=? WHERE ID LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// УфЂТЏ┤Тќ?
        /// </summary>
        private void tblAcademicYearSemesterUpdateSync(AcademicYearSemester obj)
        {
            // Only ID is bound, and Sync is set to the literal '1' on the matched row.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET Sync='1' WHERE ID LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// тѕажЎц
        /// </summary>
        private void tblAcademicYearSemesterDelete(AcademicYearSemester obj)
        {
            // Matching only ProgramCode and Year removes all semester rows of that year, including
            // the No 0 row.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.Year));
            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblAcademicYearSemester WHERE ProgramCode LIKE ? AND Year LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// тѕажЎц
        /// </summary>
        private void tblAcademicYearSemesterDelete2(AcademicYearSemester obj)
        {
            // Parameters follow the WHERE order ProgramCode, Year, No, Type; No is compared with =
            // while the text columns use LIKE.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.Year));
            paral.Add(new OdbcParameter("?", obj.No));
            paral.Add(new OdbcParameter("?", obj.Type));
            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblAcademicYearSemester WHERE ProgramCode LIKE ? AND Year LIKE ? AND No = ? AND Type LIKE ? ",
                para = paral
            });
        }
        #endregion
    }
}
