/*
 * Moves additional transcript records between a form, a shared model object and the
 * tblTranscriptAdditional table through ODBC. Reads go through the private GetModel and GetList
 * overloads, which run a parameterised query through CMD.dr and map each row, column by column,
 * into Model.TranscriptAdditional objects. Writes are never executed here. Save and Update first
 * copy the view's fields into the model with UpdateModelViewData, and each write builds a
 * positional parameter list and appends it with its SQL to CMD.datalist. The view and the model
 * field are shared state, so Delete targets whichever record was last copied or loaded.
 */
using SolneNex.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Odbc;
namespace SolneNex.Controller
{
    public class TranscriptAdditionalController
    {
        private SolneNex.View.ITranscriptAdditional _view;
        /// <summary>
        /// Starts as the model's shared Instance, but UpdateView replaces it with a freshly read
        /// object, after which Save, Update and Delete work on that object instead.
        /// </summary>
        private Model.TranscriptAdditional _TranscriptAdditional = Model.TranscriptAdditional.Instance;
        /// <summary>
        /// One list reused by every GetList call; callers receive this same object, so a later
        /// GetList clears and refills a list returned earlier.
        /// </summary>
        List<Model.TranscriptAdditional> _TranscriptAdditionallist = new System.Collections.Generic.List<Model.TranscriptAdditional>();
        /// <summary>
        /// A null view is accepted and leaves _view unset; otherwise the view receives this
        /// controller through SetController.
        /// </summary>
        public TranscriptAdditionalController(SolneNex.View.ITranscriptAdditional view)
        {
            if (view != null)
            {
                this._view = view;
                view.SetController(this);
            }
        }

        private static readonly object padlock = new object();
        private static TranscriptAdditionalController _controller = null;

        /// <summary>
        /// Lazily creates one controller built with a null view, so the shared instance can serve
        /// the query methods but not UpdateView, Save or Update, which all read _view.
        /// </summary>
        public static TranscriptAdditionalController Instance
        {
            get
            {
                // Locking on every read stops two threads from each creating a controller while
                // _controller is still null.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new TranscriptAdditionalController(null);
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Copies every form field into the model, ID included. RegNo comes from the view's student
        /// object, and the view's ExamDate and EngIssueDate land in ExamHeldOn and IssueDate.
        /// </summary>
        public void UpdateModelViewData(SolneNex.View.ITranscriptAdditional _v)
        {
            _TranscriptAdditional.ID = _v.ID;
            _TranscriptAdditional.RegNo = _v.objStudent.RegNo;
            _TranscriptAdditional.ExamName = _v.ExamName;
            _TranscriptAdditional.HeldAt = _v.HeldAt;
            _TranscriptAdditional.SubjectCode = _v.SubjectCode;
            _TranscriptAdditional.Semester = _v.Semester;
            _TranscriptAdditional.Category = _v.Category;
            _TranscriptAdditional.ExamHeldOn = _v.ExamDate;
            _TranscriptAdditional.RefNo = _v.RefNo;
            _TranscriptAdditional.CertificateNo = _v.CertificateNo;
            _TranscriptAdditional.IssueDate = _v.EngIssueDate;
            _TranscriptAdditional.Level = _v.Level;
            _TranscriptAdditional.Grade = _v.Grade;
            _TranscriptAdditional.Score = _v.Score;
            _TranscriptAdditional.Achieved = _v.Achieved;
        }

        /// <summary>
        /// Reloads the form from the database using the ID currently shown, then writes back every
        /// field except RegNo, which the view only supplies through its student object.
        /// </summary>
        public void UpdateView()
        {
            // If no row matches, the model keeps whatever values new TranscriptAdditional(1) gives
            // it, and those are written into the view.
            _TranscriptAdditional = GetModel("SELECT * FROM tblTranscriptAdditional WHERE ID LIKE ?", new System.Collections.Generic.List<OdbcParameter> { new OdbcParameter("?", _view.ID) });
            _view.ID = _TranscriptAdditional.ID;
            _view.ExamName = _TranscriptAdditional.ExamName;
            _view.HeldAt = _TranscriptAdditional.HeldAt;
            _view.SubjectCode = _TranscriptAdditional.SubjectCode;
            _view.Semester = _TranscriptAdditional.Semester;
            _view.Category = _TranscriptAdditional.Category;
            _view.ExamDate = _TranscriptAdditional.ExamHeldOn;
            _view.RefNo = _TranscriptAdditional.RefNo;
            _view.CertificateNo = _TranscriptAdditional.CertificateNo;
            _view.EngIssueDate = _TranscriptAdditional.IssueDate;
            _view.Achieved = _TranscriptAdditional.Achieved;
            _view.Level = _TranscriptAdditional.Level;
            _view.Grade = _TranscriptAdditional.Grade;
            _view.Score = _TranscriptAdditional.Score;
        }

        /// <summary>
        /// Looks up a record by ID text; p is used as a LIKE pattern, so it can match more than one
        /// row.
        /// </summary>
        public Model.TranscriptAdditional GetModel(string p)
        {
            return GetModel("SELECT * FROM tblTranscriptAdditional WHERE ID LIKE ?", new System.Collections.Generic.List<OdbcParameter> { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Runs sql through CMD.dr with paral and the section cast to a byte, then copies each
        /// returned row's columns into one model. With several rows the last row's values win, and
        /// the reader is closed after the loop.
        /// </summary>
        Model.TranscriptAdditional GetModel(string sql, System.Collections.Generic.List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            Model.TranscriptAdditional model = new Model.TranscriptAdditional(1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Rread() is called again for every column, so each call has to yield the reader
            // positioned on the current row.
            while (CMD.dr.Rread().Read())
            {
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                model.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                model.ExamName = CMD.dr.Rread()["ExamName"].ToString();
                model.HeldAt = CMD.dr.Rread()["HeldAt"].ToString();
                model.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                model.Semester = CMD.dr.Rread()["Semester"].ToString();
                model.Category = CMD.dr.Rread()["Category"].ToString();
                // DateTime.Parse reads the column's text form using the current culture and throws
                // if that text is not a date. That exception leaves the loop before Conreaderclose
                // is reached.
                model.ExamHeldOn = DateTime.Parse(CMD.dr.Rread()["ExamHeldOn"].ToString());
                model.RefNo = CMD.dr.Rread()["RefNo"].ToString();
                model.CertificateNo = CMD.dr.Rread()["CertificateNo"].ToString();
                model.IssueDate = DateTime.Parse(CMD.dr.Rread()["IssueDate"].ToString());
                model.Achieved = CMD.dr.Rread()["Achieved"].ToString();
                model.Level = CMD.dr.Rread()["Level"].ToString();
                model.Grade = CMD.dr.Rread()["Grade"].ToString();
                model.Score = CMD.dr.Rread()["Score"].ToString();
            }
            CMD.dr.Conreaderclose();
            return model;
        }
        /// <summary>
        /// Returns every record whose RegNo matches p as a LIKE pattern, in the same shared list
        /// that GetList fills.
        /// </summary>
        public System.Collections.Generic.List<Model.TranscriptAdditional> GetListByRegNo(string p)
        {
            return GetList("SELECT * FROM tblTranscriptAdditional WHERE RegNo LIKE ?", new System.Collections.Generic.List<OdbcParameter> { new OdbcParameter("?", p) }); 
        }
        /// <summary>
        /// Same query and parameter as GetListByRegNo, so both give the same result for the same p.
        /// </summary>
        public System.Collections.Generic.List<Model.TranscriptAdditional> GetList(string p)
        {
            return GetList("SELECT * FROM tblTranscriptAdditional WHERE RegNo LIKE ?", new System.Collections.Generic.List<OdbcParameter> { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Uses GetModel's column mapping but adds one new model per row, keeping the order in
        /// which the reader returns rows.
        /// </summary>
        System.Collections.Generic.List<Model.TranscriptAdditional> GetList(string sql, List<OdbcParameter> paral = null, MainSections CurrSection =  MainSections.NONE)
        {
            // Clearing first keeps rows from an earlier call out of this result; an empty result
            // set returns the emptied list, not null.
            _TranscriptAdditionallist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _TranscriptAdditionallist.Add(new Model.TranscriptAdditional(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                    ExamName = CMD.dr.Rread()["ExamName"].ToString(),
                    HeldAt = CMD.dr.Rread()["HeldAt"].ToString(),
                    SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                    Semester = CMD.dr.Rread()["Semester"].ToString(),
                    ExamHeldOn = DateTime.Parse(CMD.dr.Rread()["ExamHeldOn"].ToString()),
                    Category = CMD.dr.Rread()["Category"].ToString(),
                    RefNo = CMD.dr.Rread()["RefNo"].ToString(),
                    CertificateNo = CMD.dr.Rread()["CertificateNo"].ToString(),
                    IssueDate = DateTime.Parse(CMD.dr.Rread()["IssueDate"].ToString()),
                    Achieved = CMD.dr.Rread()["Achieved"].ToString(),
                    Level = CMD.dr.Rread()["Level"].ToString(),
                    Grade = CMD.dr.Rread()["Grade"].ToString(),
                    Score = CMD.dr.Rread()["Score"].ToString()
                });
            }
            CMD.dr.Conreaderclose();
            return _TranscriptAdditionallist;
        }
        /// <summary>
        /// Copies the view into the model and queues an INSERT. ID is left out of the column list.
        /// </summary>
        public void Save()
        {
            UpdateModelViewData(_view);
            tblTranscriptAdditionalInsert(_TranscriptAdditional);
        }

        /// <summary>
        /// Copies the view into the model, including the view's ID, and queues an UPDATE keyed on
        /// that ID.
        /// </summary>
        public void Update()
        {
            UpdateModelViewData(_view);
            tblTranscriptAdditionalUpdate(_TranscriptAdditional);
        }

        /// <summary>
        /// Unlike Save and Update, it does not read the view first. It queues removal of the record
        /// whose ID the model last held, set by UpdateView, by UpdateModelViewData or by the shared
        /// Instance.
        /// </summary>
        public void Delete()
        {
            tblTranscriptAdditionalDelete(_TranscriptAdditional);
        }

        #region QUERIES
        /// <summary>
        /// The fourteen parameters are unnamed "?" placeholders bound by position, so their order
        /// must match the column list in the INSERT text exactly.
        /// </summary>
        void tblTranscriptAdditionalInsert(Model.TranscriptAdditional obj)
        {
            System.Collections.Generic.List<OdbcParameter> DBParameter = new System.Collections.Generic.List<OdbcParameter>();
            DBParameter.Add(new OdbcParameter("?", obj.RegNo));
            DBParameter.Add(new OdbcParameter("?", obj.ExamName));
            DBParameter.Add(new OdbcParameter("?", obj.HeldAt));
            DBParameter.Add(new OdbcParameter("?", obj.SubjectCode));
            DBParameter.Add(new OdbcParameter("?", obj.Semester));
            DBParameter.Add(new OdbcParameter("?", obj.Category));
            DBParameter.Add(new OdbcParameter("?", obj.ExamHeldOn));
            DBParameter.Add(new OdbcParameter("?", obj.RefNo));
            DBParameter.Add(new OdbcParameter("?", obj.CertificateNo));
            DBParameter.Add(new OdbcParameter("?", obj.IssueDate));
            DBParameter.Add(new OdbcParameter("?", obj.Achieved));
            DBParameter.Add(new OdbcParameter("?", obj.Level));
            DBParameter.Add(new OdbcParameter("?", obj.Grade));
            DBParameter.Add(new OdbcParameter("?", obj.Score));
            // Only appends the statement and its parameters to CMD.datalist; nothing in this class
            // executes it.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblTranscriptAdditional(RegNo,ExamName,HeldAt,SubjectCode,Semester,Category,ExamHeldOn,RefNo,CertificateNo,IssueDate,Achieved,Level,Grade,Score) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?)", para = DBParameter });
        }

        /// <summary>
        /// Sends the same fourteen values in the same order as the insert, followed by ID for the
        /// WHERE clause.
        /// </summary>
        void tblTranscriptAdditionalUpdate(Model.TranscriptAdditional obj)
        {
            System.Collections.Generic.List<OdbcParameter> DBParameter = new System.Collections.Generic.List<OdbcParameter>();
            DBParameter.Add(new OdbcParameter("?", obj.RegNo));
            DBParameter.Add(new OdbcParameter("?", obj.ExamName));
            DBParameter.Add(new OdbcParameter("?", obj.HeldAt));
            DBParameter.Add(new OdbcParameter("?", obj.SubjectCode));
            DBParameter.Add(new OdbcParameter("?", obj.Semester));
            DBParameter.Add(new OdbcParameter("?", obj.Category));
            DBParameter.Add(new OdbcParameter("?", obj.ExamHeldOn));
            DBParameter.Add(new OdbcParameter("?", obj.RefNo));
            DBParameter.Add(new OdbcParameter("?", obj.CertificateNo));
            DBParameter.Add(new OdbcParameter("?", obj.IssueDate));
            DBParameter.Add(new OdbcParameter("?", obj.Achieved));
            DBParameter.Add(new OdbcParameter("?", obj.Level));
            DBParameter.Add(new OdbcParameter("?", obj.Grade));
            DBParameter.Add(new OdbcParameter("?", obj.Score));
            // Added last because the WHERE placeholder comes after the fourteen SET placeholders.
            DBParameter.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblTranscriptAdditional SET RegNo=?, ExamName=?, HeldAt=?, SubjectCode=?, Semester=?, Category=?, ExamHeldOn=?, RefNo=?, CertificateNo=?, IssueDate=?, Achieved=?, Level=?, Grade=?, Score=? WHERE ID LIKE ? ", para = DBParameter });
        }

        /// <summary>
        /// Sends only the model's ID, matched with LIKE, and queues the DELETE in CMD.datalist like
        /// the other writes.
        /// </summary>
        void tblTranscriptAdditionalDelete(Model.TranscriptAdditional obj)
        {
            System.Collections.Generic.List<OdbcParameter> DBParameter = new System.Collections.Generic.List<OdbcParameter>();
            DBParameter.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblTranscriptAdditional WHERE ID LIKE ? ", para = DBParameter });
        }
        #endregion
    }
}
