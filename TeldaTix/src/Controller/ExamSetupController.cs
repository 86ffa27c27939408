/*
 * Reads rows of tblExamSetup through CMD.dr into ExamSetup objects, and queues insert, update and
 * delete statements on CMD.datalist. Single lookups and list queries use private workers that map
 * each row's columns, including two parsed dates. The bulk list is shared and is refilled by each
 * list query or SetList. Save, Delete and the default Update act on _ExamSetup, which starts as
 * ExamSetup.Instance and is never reassigned here. Writes therefore use whatever values that
 * shared object holds when called.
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
    public class ExamSetupController
    {
        //singleton
        private static readonly object padlock = new object();
        /// <summary>
        /// Built once on first access to Instance; the lock guards creation against concurrent
        /// callers.
        /// </summary>
        private static ExamSetupController _controller = null;
        public static ExamSetupController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ExamSetupController();
                    return _controller;
                }
            }
        }

        private ExamSetup _ExamSetup = ExamSetup.Instance;
        /// <summary>
        /// Returned directly by GetList, so callers share it, and the next query or SetList clears
        /// their result.
        /// </summary>
        private List<ExamSetup> _ExamSetuplist = new List<ExamSetup>();

        //get  method
        public ExamSetup GetModelByExam(string p)
        {
            // Matches on ExamName rather than ID; if several exams match the pattern, the last row
            // read wins.
            string sql = "SELECT * FROM tblExamSetup WHERE ExamName LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetModel(sql, paral);
        }

        public ExamSetup GetModel(string p)
        {
            string sql = "SELECT * FROM tblExamSetup WHERE ID LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetModel(sql, paral);
        }

        /// <summary>
        /// With no matching row, the result is a new ExamSetup whose fields keep their defaults.
        /// </summary>
        private ExamSetup GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE) 
        {
            ExamSetup dt = new ExamSetup();
         
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                        dt.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                        dt.ExamYear = CMD.dr.Rread()["ExamYear"].ToString();
                        dt.ExamCode = CMD.dr.Rread()["ExamCode"].ToString();
                        dt.ExamName = CMD.dr.Rread()["ExamName"].ToString();
                        dt.Note = CMD.dr.Rread()["Note"].ToString();
                        // Dates go through string and DateTime.Parse with the current culture. A
                        // NULL column gives "", and Parse then throws FormatException, which skips
                        // the Conreaderclose call below.
                        dt.DateFrom =DateTime.Parse(CMD.dr.Rread()["DateFrom"].ToString());
                        dt.DateTo = DateTime.Parse(CMD.dr.Rread()["DateTo"].ToString());
            }
            CMD.dr.Conreaderclose();
            return dt;
        }

        
        public List<ExamSetup> GetList(string p)
        {
            // Searches by name pattern, so a caller can pass % wildcards to list several exams.
            string sql = "SELECT * FROM tblExamSetup WHERE ExamName LIKE ?";
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", p));
            return GetList(sql, paral);
        }
        private List<ExamSetup> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            _ExamSetuplist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _ExamSetuplist.Add(new ExamSetup()
                    {
                        ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                        ExamYear = CMD.dr.Rread()["ExamYear"].ToString(),
                        ExamCode = CMD.dr.Rread()["ExamCode"].ToString(),
                        ExamName = CMD.dr.Rread()["ExamName"].ToString(),
                        Note = CMD.dr.Rread()["Note"].ToString(),
                        DateFrom = DateTime.Parse(CMD.dr.Rread()["DateFrom"].ToString()),
                        DateTo = DateTime.Parse(CMD.dr.Rread()["DateTo"].ToString())
                    });
            }
            CMD.dr.Conreaderclose();
            return _ExamSetuplist;
        }


        /// <summary>
        /// Only "ID" is copied from each dictionary, which is all the Type3 Sync update needs; the
        /// controller is returned for chaining.
        /// </summary>
        public ExamSetupController SetList(List<Dictionary<string, object>> obj) {
            _ExamSetuplist.Clear();
            foreach (Dictionary<string, object> data in obj) {
                _ExamSetuplist.Add(new ExamSetup()
                {
                    ID = Convert.ToInt32(data["ID"])
                });
            }
            return Instance;
        }
        /// <summary>
        /// Unlike the marks controller, Save ignores MC.savetype and always queues a plain insert
        /// of the single model.
        /// </summary>
        public void Save()
        {
            tblExamSetupInsert(_ExamSetup);
        }

        /// <summary>
        /// updatetype None rewrites every column of the single model. Type3 marks each list item as
        /// synced. Other values queue nothing.
        /// </summary>
        public void Update()
        {
            if (MC.updatetype == ManagerType.None)
            {
                tblExamSetupUpdate(_ExamSetup);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                foreach (ExamSetup tblExamSetup in _ExamSetuplist)
                {
                    tblExamSetupUpdateSync(tblExamSetup);
                }
            }
        }
        public void Delete()
        {
            tblExamSetupDelete(_ExamSetup);           
        }
        /// <summary>
        /// The seven values are bound positionally to the seven ? markers in the column order of
        /// the INSERT.
        /// </summary>
        private void tblExamSetupInsert(ExamSetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamYear));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ExamName));
            paral.Add(new OdbcParameter("?", obj.Note));
            paral.Add(new OdbcParameter("?", obj.DateFrom));
            paral.Add(new OdbcParameter("?", obj.DateTo));
            paral.Add(new OdbcParameter("?", obj.Sync));
            CMD.datalist.Add(new datalist()
            {
                sql = "INSERT INTO tblExamSetup(ExamYear,ExamCode,ExamName,Note,DateFrom,DateTo,Sync) VALUES(?,?,?,?,?,?,?)",
                para = paral
            });
        }

        /// <summary>
        /// The parameter order must follow the SET list, with ID last for the WHERE clause.
        /// </summary>
        private void tblExamSetupUpdate(ExamSetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamYear));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ExamName));
            paral.Add(new OdbcParameter("?", obj.Note));
            paral.Add(new OdbcParameter("?", obj.DateFrom));
            paral.Add(new OdbcParameter("?", obj.DateTo));
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist() 
            { 
                sql = "UPDATE tblExamSetup SET ExamYear=?, ExamCode=?, ExamName=?, Note=?, DateFrom=?, DateTo=?, Sync=? WHERE ID LIKE ? ",
                para = paral
            });
        }
        /// <summary>
        /// Flags only the Sync column; ID is the sole value read from obj.
        /// </summary>
        private void tblExamSetupUpdateSync(ExamSetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblExamSetup SET Sync='1' WHERE ID LIKE ? ",
                para = paral
            });
        }

        /// <summary>
        /// Deletes the row whose ID matches the shared single model.
        /// </summary>
        private void tblExamSetupDelete(ExamSetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblExamSetup WHERE ID LIKE ? ",
                para = paral
            });
        }
    }
}
