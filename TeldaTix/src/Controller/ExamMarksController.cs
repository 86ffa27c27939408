/*
 * Reads rows of tblExamMarks over ODBC through the shared CMD helper, and queues writes to that
 * table. Reads go through two private workers, GetModel and GetList. Each runs a query via CMD.dr,
 * copies columns into ExamMarks objects and then closes the reader. Save, Update and Delete do not
 * execute SQL here. They build parameterised statements and append them to CMD.datalist for
 * whatever later consumes that list. MC.savetype and MC.updatetype choose the path. Single-row
 * paths use the model given to SetModel, and bulk paths use the list filled by SetList or by the
 * last list query.
 */
using TeldaTix.Common;
using SolneNex.Model;
using CMD = SolneNex.Common.CMD;
using Newtonsoft.Json;
using SQLexecute;
using System;
using System.Collections.Generic;
using System.Data.Odbc;

namespace TeldaTix.Controller
{
    public class ExamMarksController
    {
        //singleton
        private static readonly object padlock = new object();
        /// <summary>
        /// Created lazily on first access to Instance; the lock makes sure only one instance is
        /// built even when several threads ask at once.
        /// </summary>
        private static ExamMarksController _controller = null;
        public static ExamMarksController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ExamMarksController();
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Target of Delete, of Update when updatetype is None, and of Save when savetype is Type1,
        /// until SetModel replaces it.
        /// </summary>
        private ExamMarks _ExamMarks = ExamMarks.Instance;
        /// <summary>
        /// Shared buffer: every list query returns this same object, so a later query or SetList
        /// clears and refills a list an earlier caller may still hold.
        /// </summary>
        private List<ExamMarks> _ExamMarkslist = new List<ExamMarks>();

        //get  method
        public ExamMarks GetModel(string p)
        {
            // LIKE with a bound value acts as equality for a plain ID, but wildcard characters
            // such as % in p would match more rows.
            string sql = "SELECT * FROM tblExamMarks WHERE ID LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetModel(sql, paral);
        }

        /// <summary>
        /// Every matching row overwrites the same object, so with several matches the result holds
        /// the last row read; with none it is a fresh ExamMarks with default fields.
        /// </summary>
        private ExamMarks GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE) 
        {
            ExamMarks dt = new ExamMarks();
         
            // CurrSection is cast to byte for the helper; the default NONE sends 1.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                        dt.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                        dt.ExamCode = CMD.dr.Rread()["ExamCode"].ToString();
                        dt.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                        dt.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                        // A NULL Marks column becomes an empty string, since DBNull.ToString
                        // returns "".
                        dt.Marks = CMD.dr.Rread()["Marks"].ToString();
            }
            CMD.dr.Conreaderclose();
            return dt;
        }

        public List<ExamMarks> GetListByRegNo(string p)
        {
            // Same filter as GetList(string), but sorted by SubjectCode so callers get a stable
            // order.
            string sql = "SELECT * FROM tblExamMarks WHERE RegNo LIKE ? ORDER BY SubjectCode";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        public List<ExamMarks> GetListByRegNoOBSub(string p)
        {
            // Keeps only marks whose subject is assigned to the student's program for the exam's
            // academic year and semester. The IS NOT NULL test on tblSubjectAssign.ID drops marks
            // with no matching assignment. Only tblExamMarks columns are selected, so the shared
            // GetList column mapping still applies. Rows are ordered by subject code, then
            // category descending, then semester.
            string sql = "SELECT tblExamMarks.*" +
                         "FROM tblExamMarks " +
                         "LEFT OUTER JOIN tblStudentMaster       ON tblStudentMaster.RegNo      = tblExamMarks.RegNo " +
                         "LEFT OUTER JOIN tblExamSetupBody       ON tblExamSetupBody.ExamCode   = tblExamMarks.ExamCode " +
                         "                                      AND tblExamSetupBody.ProgramCode= tblStudentMaster.ProgarmCode " +
                         "LEFT OUTER JOIN tblSubjectAssign       ON tblSubjectAssign.ProgramCode   = tblExamSetupBody.ProgramCode " +
                         "                                      AND tblSubjectAssign.AcademicYear  = tblExamSetupBody.AcademicYear " +
                         "                                      AND tblSubjectAssign.Semester      = tblExamSetupBody.Semester " +
                         "                                      AND tblSubjectAssign.SubjectCode   = tblExamMarks.SubjectCode " +
                         "LEFT OUTER JOIN tblSubjectSetup        ON tblSubjectSetup.SubjectCode = tblExamMarks.SubjectCode " +
                         "WHERE tblExamMarks.RegNo LIKE ? AND " +
                         " tblSubjectAssign.ID IS NOT NULL " +
                         "ORDER BY tblSubjectSetup.SubjectCode ASC, tblSubjectSetup.Category DESC, tblSubjectAssign.Semester ASC";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        public List<ExamMarks> GetListByExamCode(string p)
        {
            string sql = "SELECT * FROM tblExamMarks WHERE ExamCode LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        /// <summary>
        /// No ORDER BY, so the row order is left to the database.
        /// </summary>
        public List<ExamMarks> GetList(string p)
        {
            string sql = "SELECT * FROM tblExamMarks WHERE RegNo LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        private List<ExamMarks> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // Clearing first means the result reflects only this query, not the previous one.
            _ExamMarkslist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _ExamMarkslist.Add(new ExamMarks()
                    {
                        ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                        ExamCode = CMD.dr.Rread()["ExamCode"].ToString(),
                        SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                        RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                        Marks = CMD.dr.Rread()["Marks"].ToString()
                    });
            }
            CMD.dr.Conreaderclose();
            return _ExamMarkslist;
        }


        public void SetModel(ExamMarks exm)
        {
            _ExamMarks = exm;
        }
        /// <summary>
        /// Rebuilds the shared list from dictionaries, taking only the "ID" key; other fields stay
        /// default, which is enough for the Type3 Sync update that uses only ID. A dictionary
        /// without "ID" throws KeyNotFoundException. The method returns Instance so calls can be
        /// chained.
        /// </summary>
        public ExamMarksController SetList(List<Dictionary<string, object>> obj) {
            _ExamMarkslist.Clear();
            foreach (Dictionary<string, object> data in obj) {
                _ExamMarkslist.Add(new ExamMarks()
                {
                    ID = Convert.ToInt32(data["ID"])
                });
            }
            return Instance;
        }
        /// <summary>
        /// With savetype None, one upsert is queued per list item. With Type1, one upsert is queued
        /// for the single model. Type2 and Type3 queue nothing.
        /// </summary>
        public void Save()
        {
            if (MC.savetype == ManagerType.None)
            {
                foreach (ExamMarks exm in _ExamMarkslist)
                {
                    tblExamMarksInsert(exm);
                }
            }
            else if (MC.savetype == ManagerType.Type1)
            {
                tblExamMarksInsert(_ExamMarks);
            }
        }

        /// <summary>
        /// With updatetype None, the single model's fields are updated. With Type3, each list item
        /// is marked as synced. Other values queue nothing.
        /// </summary>
        public void Update()
        {
            if (MC.updatetype == ManagerType.None)
            {
                tblExamMarksUpdate(_ExamMarks);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                foreach (ExamMarks tblExamMarks in _ExamMarkslist)
                {
                    tblExamMarksUpdateSync(tblExamMarks);
                }
            }
        }
        public void Delete()
        {
            tblExamMarksDelete(_ExamMarks);           
        }
        private void tblExamMarksInsert(ExamMarks obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            // ODBC ? markers are positional. The first five values fill the UPDATE's SET and WHERE
            // in order, and the last five fill the INSERT columns in their listed order.
            paral.Add(new OdbcParameter("?", obj.Marks));
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.Marks));
            paral.Add(new OdbcParameter("?", obj.Sync));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblExamMarks SET Marks = ?, Sync = ? WHERE ExamCode = ? AND SubjectCode = ? AND RegNo = ? " +
                      "IF @@ROWCOUNT = 0 " +
                      "INSERT INTO tblExamMarks(ExamCode,SubjectCode,RegNo,Marks,Sync) VALUES(?,?,?,?,?)",
                para = paral
            });
        }

        /// <summary>
        /// Rewrites the key columns and Sync for the row with obj.ID but leaves Marks unchanged;
        /// the parameter order follows the SET list, then ID.
        /// </summary>
        private void tblExamMarksUpdate(ExamMarks obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.SubjectCode));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist() 
            { 
                sql = "UPDATE tblExamMarks SET ExamCode=?, SubjectCode=?, RegNo=?, Sync=? WHERE ID LIKE ? ",
                para = paral
            });
        }
        private void tblExamMarksUpdateSync(ExamMarks obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblExamMarks SET Sync='1' WHERE ID LIKE ? ",
                para = paral
            });
        }

        /// <summary>
        /// Removes the row whose ID matches the current single model.
        /// </summary>
        private void tblExamMarksDelete(ExamMarks obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblExamMarks WHERE ID LIKE ? ",
                para = paral
            });
        }
    }
}
