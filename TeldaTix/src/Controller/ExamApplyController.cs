/*
 * Reads rows of tblExamApply into ExamApply objects and queues write statements for them, all
 * through one lazily created shared controller. GetModel maps one matching row. GetList and
 * GetListByExamCode fill a private list that SetList also refills, so each call replaces what an
 * earlier caller was handed. Save and Update run no SQL: they walk that list and append one
 * statement per item, with its positional parameters, to CMD.datalist. Delete does the same for
 * the single model held in _ExamApply. Save acts only when MC.savetype is ManagerType.None, while
 * Update and Delete check no mode.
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
    /// УѕЃУ»иУђБСхЂУћеУњ╗Тіѕ
    /// </summary>
    public class ExamApplyController
    {
        #region ->тЇЋС╗Бтцё<-

        /// <summary>
        /// УЊЂУЪђт░▓жњ┐УиЪ
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// УфЪУЌјТѓЄ
        /// </summary>
        private static ExamApplyController _controller = null;
        /// <summary>
        /// тЇЋС╗бтЈѓУЙЙ
        /// </summary>
        public static ExamApplyController Instance
        {
            get
            {
                // The null check runs under the lock, so only one controller is built even when
                // first accesses race, and every caller shares its list and model.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ExamApplyController();
                    return _controller;
                }
            }
        }

        #endregion
        #region ->Сйют▒▒тїє<-
        /// <summary>
        /// Тќ┤тІИ
        /// </summary>
        private ExamApply _ExamApply = ExamApply.Instance;
        /// <summary>
        /// жЊЌтЎгуће
        /// </summary>
        private List<ExamApply> _ExamApplylist = new List<ExamApply>();
        #endregion
        /// <summary>
        /// обетц
        /// </summary>
        #region ->GetModel<-
        /// <summary>
        /// УјитетЇЋТЮА
        /// </summary>
        public ExamApply GetModel(string p)
        {
            // ID is compared with LIKE against a string, so a wildcard pattern may match several
            // rows.
            string sql = "SELECT * FROM tblExamApply WHERE ID LIKE ?";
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
        private ExamApply GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // The object is built before the query, so no match yields constructor values rather
            // than null.
            ExamApply model = new ExamApply(1);

            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Every matching row overwrites the same object, leaving the last row's values; Type
            // and Sync are not read.
            while (CMD.dr.Rread().Read())
            {
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                model.ExamCode = CMD.dr.Rread()["ExamCode"].ToString();
                model.ExamName = CMD.dr.Rread()["ExamName"].ToString();
                model.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                model.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                model.Status = CMD.dr.Rread()["Status"].ToString();
            }
            // Conreaderclose follows the loop, pairing with Readerdata, before the result is
            // returned.
            CMD.dr.Conreaderclose();
            return model;
        }

        #endregion
        /// <summary>
        /// обетц
        /// </summary>
        #region ->GetListByExamCode<-
        /// <summary>
        /// У┐ёт«┐
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public List<ExamApply> GetListByExamCode(string p)
        {
            // Unlike GetList, this keeps only rows whose Status is '1', a value written into the
            // SQL rather than bound.
            string sql = "SELECT * FROM tblExamApply WHERE ExamCode LIKE ? AND Status LIKE '1'";
            List<OdbcParameter> paral = new List<OdbcParameter>();

            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral, MainSections.NONE);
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
        public List<ExamApply> GetList(string p)
        {
            // There is no Status filter here, so rows of any status for the matching ExamCode are
            // returned.
            string sql = "SELECT * FROM tblExamApply WHERE ExamCode LIKE ?";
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
        private List<ExamApply> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // The shared field is cleared instead of a new list being built. A list returned
            // earlier therefore changes under its holder on the next GetList, GetListByExamCode or
            // SetList call.
            _ExamApplylist.Clear();

            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Each row becomes a new ExamApply in query order. Type is not read, so it keeps its
            // constructor value.
            while (CMD.dr.Rread().Read())
            {
                (_ExamApplylist).Add(new ExamApply(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    ExamCode = CMD.dr.Rread()["ExamCode"].ToString(),
                    ExamName = CMD.dr.Rread()["ExamName"].ToString(),
                    RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                    SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                    Status = CMD.dr.Rread()["Status"].ToString()
                });
            }
            CMD.dr.Conreaderclose();
            // Returns the controller's own list, the one Save and Update walk.
            return _ExamApplylist;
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
        public ExamApplyController SetList(List<Dictionary<string, object>> obj)
        {
            // An empty input leaves the list empty, so a following Save or Update queues nothing.
            _ExamApplylist.Clear();
            // Each dictionary needs an ID key or the indexer throws KeyNotFoundException; a null
            // ID converts to 0. Only ID is filled, so the other fields keep constructor values.
            foreach (Dictionary<string, object> oob in obj)
            {
                (_ExamApplylist).Add(new ExamApply(1)
                {
                    ID = Convert.ToInt32(oob["ID"])
                });
            }
            // Returning Instance allows chaining, such as SetList(rows).Update().
            return Instance;
        }
        #endregion
        /// <summary>
        /// тіарЈў
        /// </summary>
        #region ->Save<-
        /// <summary>
        /// СйютЁЦТќ?
        /// </summary>
        public void Save()
        {
            // Any savetype other than None makes Save queue nothing.
            if (MC.savetype == ManagerType.None)
            {
                foreach (ExamApply item in _ExamApplylist)
                {
                    // One upsert is queued per list item, in list order.
                    tblExamApplyInsert(item);
                }
            }
        }
        #endregion
        /// <summary>
        /// ТЏ┤Тќ░
        /// </summary>
        #region ->Update<-
        /// <summary>
        /// ТЮ▒ТцЇТќ?
        /// </summary>
        public void Update()
        {
            // No mode is checked here; every listed item is queued for a Sync update selected by
            // its ID.
            foreach (ExamApply item in _ExamApplylist)
            {
                tblExamApplyUpdateSync(item);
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
            // Deletes by the ID of the held model only, not by the list.
            tblExamApplyDelete(_ExamApply);
        }
        #endregion
        #region ->СйютцЄ->
        /// <summary>
        /// УИЅС╗Бте╝Тќ?
        /// </summary>
        private void tblExamApplyInsert(ExamApply obj)
        {
            // Eleven positional parameters: Status for SET, then ExamCode, RegNo, SubjectCode and
            // Type for WHERE, then the six INSERT values in column order.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ExamName));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.Type));
            // In this T-SQL batch the UPDATE changes only Status on a row with the same ExamCode,
            // RegNo, SubjectCode and Type. If @@rowcount=0, no such row exists and one is
            // inserted. Example: saving twice with the same four keys leaves one row with the
            // newer Status, while a different SubjectCode adds a second row.
            CMD.datalist.Add(new datalist()
            {
                sql = "Update tblExamApply SET Status=? WHERE ExamCode = ? AND RegNo = ? AND SubjectCode = ? AND Type = ? if @@rowcount=0 INSERT INTO tblExamApply(ExamCode,ExamName,RegNo,SubjectCode,Status,Type) VALUES(?,?,?,?,?,?)",
                para = paral
            });
        }
        /// <summary>
        /// жЄФТЏ┤Тќ?
        /// </summary>
        private void tblExamApplyUpdate(ExamApply obj)
        {
            // Writes every data column except Type and Sync, choosing the row by ID, which is
            // bound last.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ExamName));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblExamApply SET ExamCode=?, ExamName=?, RegNo=?, SubjectCode=?, Status=? WHERE ID LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// УфЂТЏ┤Тќ?
        /// </summary>
        private void tblExamApplyUpdateSync(ExamApply obj)
        {
            // Only ID is bound; Sync becomes the literal '1'.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblExamApply SET Sync='1' WHERE ID LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// жЄФтѕажЎ?
        /// </summary>
        private void tblExamApplyDelete(ExamApply obj)
        {
            // The model's ID is the only parameter, compared with LIKE.
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblExamApply WHERE ID LIKE ? ",
                para = paral
            });
        }
        #endregion
    }
}
