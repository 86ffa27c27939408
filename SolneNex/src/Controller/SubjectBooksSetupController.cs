using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SolneNex.Common;
using SolneNex.View;
using SolneNex.Model;

namespace SolneNex.Controller
{
    /// <summary>
    /// Reads rows of tblSubjectBooksSetup into SubjectBooksSetup objects, and queues insert, update
    /// and delete statements built from a bound view. Reads run at once through CMD.dr; writes are
    /// only appended to CMD.datalist and do not run in these methods.
    /// </summary>
    public class SubjectBooksSetupController
    {
        /// <summary>
        /// Guards the lazy creation in Instance so that two threads cannot each build a controller.
        /// </summary>
        private static readonly object padlock = new object();
        ISubjectBooksSetup _view;
        /// <summary>
        /// Save, Update and Delete all write from this one model object, which UpdateModelViewData
        /// fills. It starts as whatever SubjectBooksSetup.Instance returns.
        /// </summary>
        SubjectBooksSetup _SubjectBooksSetup = SubjectBooksSetup.Instance;
        /// <summary>
        /// Every call to the private GetList reuses this list; see GetList for what that means to
        /// callers.
        /// </summary>
        List<SubjectBooksSetup> _SubjectBooksSetuplist = new List<SubjectBooksSetup>();
        static SubjectBooksSetupController _controller = null;
        /// <summary>
        /// A null view leaves _view unset and skips SetController. The view and the controller are
        /// linked both ways only when a view is given.
        /// </summary>
        public SubjectBooksSetupController(ISubjectBooksSetup view)
        {
            if (view != null)
            {
                _view = view;
                view.SetController(this);
            }
        }
        /// <summary>
        /// The instance is built with a null view, so this shared controller has no bound view in
        /// _view.
        /// </summary>
        public static SubjectBooksSetupController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new SubjectBooksSetupController(null);
                    return _controller;
                }
            }
        }
        /// <summary>
        /// Copies the view's current selections into the shared model. Semester joins number and
        /// type with " - ", so No 3 and Type "B" give "3 - B". When no staff member is selected,
        /// LectureID is stored as "0".
        /// </summary>
        public void UpdateModelViewData(ISubjectBooksSetup _v)
        {
            _SubjectBooksSetup.ID = _v.ID;
            _SubjectBooksSetup.ProgramCode = _v.objpro.Code;
            _SubjectBooksSetup.AcademicYear = _v.objsem.Year;
            _SubjectBooksSetup.Semester = _v.objsem.No + " - " + _v.objsem.Type;
            _SubjectBooksSetup.SubjectCode = _v.objSubject.SubjectCode;
            _SubjectBooksSetup.BookName = _v.BookName;
            _SubjectBooksSetup.ShowInTranscript = _v.ShowInTranscript;
            if (_v.objStaff == null)
                _SubjectBooksSetup.LectureID = "0";
            else
                _SubjectBooksSetup.LectureID = _v.objStaff.RegNo;
        }

        /// <summary>
        /// Looks up the row by ID using LIKE with a bound parameter, so p may carry LIKE wildcards.
        /// </summary>
        public SubjectBooksSetup GetModel(string p)
        {
            return GetModel("SELECT * FROM tblSubjectBooksSetup WHERE ID LIKE ?", new List<System.Data.Odbc.OdbcParameter> { new System.Data.Odbc.OdbcParameter("?", p) });
        }
        /// <summary>
        /// Each row read overwrites the same object, so when several rows match, the last row wins.
        /// When no row matches, the object keeps what its constructor gave it. The reader is closed
        /// before returning.
        /// </summary>
        private SubjectBooksSetup GetModel(string sql, List<System.Data.Odbc.OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            SubjectBooksSetup _obj = new SubjectBooksSetup((byte)SubjectBooksSetup.Parent_Level.Child);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _obj.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _obj.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
                _obj.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                _obj.Semester= CMD.dr.Rread()["Semester"].ToString();
                _obj.SubjectCode= CMD.dr.Rread()["SubjectCode"].ToString();
                _obj.BookName = CMD.dr.Rread()["BookName"].ToString();
                _obj.ShowInTranscript= CMD.dr.Rread()["ShowInTranscript"].ToString();
                _obj.LectureID = CMD.dr.Rread()["LectureID"].ToString();
            }
            CMD.dr.Conreaderclose();
            return _obj;
        }

        public List<SubjectBooksSetup> GetList(string p)
        {
            return GetList("SELECT * FROM tblSubjectBooksSetup WHERE ProgramCode LIKE ?", new List<System.Data.Odbc.OdbcParameter> { new System.Data.Odbc.OdbcParameter("?", p) });
        }

        public List<SubjectBooksSetup> GetListProAcaTrans(string p, string p2)
        {
            // Beyond the program and year filters, only rows whose ShowInTranscript text matches
            // 'YES' are returned.
            return GetList("SELECT * FROM tblSubjectBooksSetup WHERE ProgramCode LIKE ? AND AcademicYear LIKE ? AND ShowInTranscript LIKE 'YES'",
                new List<System.Data.Odbc.OdbcParameter> { new System.Data.Odbc.OdbcParameter("?", p), new System.Data.Odbc.OdbcParameter("?", p2)});
        }

        public List<SubjectBooksSetup> GetListByProgramAcadamicSemesterSubject(string p, string p_2, string p_3, string p_4)
        {
            // Parameters are bound in the order of the ? marks: program, year, semester, then
            // subject.
            return GetList("SELECT * FROM tblSubjectBooksSetup WHERE ProgramCode LIKE ? AND AcademicYear LIKE ? AND Semester LIKE ? AND SubjectCode LIKE ?",
                new List<System.Data.Odbc.OdbcParameter> { new System.Data.Odbc.OdbcParameter("?", p), new System.Data.Odbc.OdbcParameter("?", p_2), new System.Data.Odbc.OdbcParameter("?", p_3), new System.Data.Odbc.OdbcParameter("?", p_4) });
        }

        /// <summary>
        /// Clears and refills the one shared list, then returns that same instance. A list returned
        /// by an earlier call is emptied and replaced by the next call, so a caller that must keep
        /// a result should copy it.
        /// </summary>
        private List<SubjectBooksSetup> GetList(string sql, List<System.Data.Odbc.OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            _SubjectBooksSetuplist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _SubjectBooksSetuplist.Add
                (
                    new SubjectBooksSetup((byte)SubjectBooksSetup.Parent_Level.Child)
                    {
                        ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                        ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString(),
                        AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                        Semester = CMD.dr.Rread()["Semester"].ToString(),
                        SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                        BookName = CMD.dr.Rread()["BookName"].ToString(),
                        ShowInTranscript = CMD.dr.Rread()["ShowInTranscript"].ToString(),
                        LectureID = CMD.dr.Rread()["LectureID"].ToString()
                    }
                );
            }
            CMD.dr.Conreaderclose();
            return _SubjectBooksSetuplist;
        }
        public void Save()
        {
            // Refreshes the model from the view first, so the insert carries the view's current
            // values.
            UpdateModelViewData(_view);
            tblSubjectBooksSetupInsert(_SubjectBooksSetup);
        }
        public void Update()
        {
            // Does not read the view and writes whatever the model holds. UpdateModelViewData must
            // run first for the view's edits to reach the update.
            tblSubjectBooksSetupUpdate(_SubjectBooksSetup);
        }
        public void Delete()
        {

            UpdateModelViewData(_view);
            tblSubjectBooksSetupDelete(_SubjectBooksSetup);
        }
        /// <summary>
        /// ID is left out of the insert. ODBC binds parameters by position, so they are added in
        /// the same order as the column list.
        /// </summary>
        private void tblSubjectBooksSetupInsert(SubjectBooksSetup obj)
        {
            List<System.Data.Odbc.OdbcParameter> _para = new List<System.Data.Odbc.OdbcParameter>();
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ProgramCode ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.AcademicYear ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.Semester ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.SubjectCode ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.BookName ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ShowInTranscript ));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.LectureID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "INSERT INTO tblSubjectBooksSetup(ProgramCode,AcademicYear,Semester,SubjectCode,BookName,ShowInTranscript,LectureID) " +
                    " VALUES(?,?,?,?,?,?,?)",
                para = _para
            });
        }
        private void tblSubjectBooksSetupUpdate(SubjectBooksSetup obj)
        {
            List<System.Data.Odbc.OdbcParameter> _para = new List<System.Data.Odbc.OdbcParameter>();
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ProgramCode));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.AcademicYear));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.Semester));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.SubjectCode));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.BookName));
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ShowInTranscript));
            // ID is added last because it fills the WHERE mark after the six SET marks. LectureID
            // is not part of this update.
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblSubjectBooksSetup " +
                "SET ProgramCode=?, AcademicYear=?, Semester=?, SubjectCode=?, BookName=?, ShowInTranscript=? " +
                "WHERE ID LIKE ? ",
                para = _para
            });
        }
        private void tblSubjectBooksSetupDelete(SubjectBooksSetup obj)
        {
            List<System.Data.Odbc.OdbcParameter> _para = new List<System.Data.Odbc.OdbcParameter>();
            // Only ID is bound, and the delete matches rows against it with LIKE.
            _para.Add(new System.Data.Odbc.OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblSubjectBooksSetup WHERE ID LIKE ? ",
                para = _para
            });
        }
    }
}
