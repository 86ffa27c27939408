/*
 * Moves transcript records between an edit view, a model object and the tblTranscript table over
 * ODBC. Reads open a query through CMD.dr, map each row's columns into Transcript models and close
 * the reader; the student shown in the view is looked up by RegNo through StudentMasterController.
 * Writes copy the view into the model field, generate a protocol number from the newest matching
 * row, and add a parameterised statement to CMD.datalist for the caller to execute later. The
 * view, the model field and the list field are state held per controller instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;

namespace SolneNex.Controller
{
    public class TranscriptController
    {
        /// <summary>
        /// Starts as the shared Model instance; UpdateView replaces it with the row it reads, and
        /// Delete acts on whatever ID this field holds at that point.
        /// </summary>
        private Model.Transcript _Transcript = Model.Transcript.Instance;
        /// <summary>
        /// Cleared and refilled by each GetList call, so any list returned earlier changes too.
        /// </summary>
        private List<Model.Transcript> _Transcriptlist = new List<Model.Transcript>();
        private View.ITranscript _view;

        /// <summary>
        /// Without a view, _view stays null, and UpdateView, Save and Update cannot be used on that
        /// controller.
        /// </summary>
        public TranscriptController(View.ITranscript view)
        {
            if (view != null)
            {
                _view = view;
                _view.SetController(this);
            }
        }

        private static readonly Object padlock = new Object();
        private static TranscriptController _controller = null;

        /// <summary>
        /// Lazily creates a single view-less controller under the lock; use it for the lookups and
        /// GenProtocolNo.
        /// </summary>
        public static TranscriptController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new TranscriptController(null);
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Reads RegNo through the view's selected student, so objStudent must be set before Save
        /// or Update. Every call generates a new protocol number, which queries the database, but
        /// only the INSERT writes it; Update leaves the stored ProtocolNo unchanged.
        /// </summary>
        public void UpdateModelViewData(View.ITranscript _v)
        {
            _Transcript.ID = _v.ID;
            _Transcript.RegNo = _v.objStudent.RegNo;
            _Transcript.ConferredDate = _v.ConferredDate;
            _Transcript.IssueDate = _v.IssueDate;
            _Transcript.IssueTime = _v.IssueTime;
            _Transcript.FinalResult = _v.FinalResult;
            _Transcript.Qualification1 = _v.Qualification1;
            _Transcript.Qualification2 = _v.Qualification2;
            _Transcript.Qualification3 = _v.Qualification3;
            _Transcript.Qualification4 = _v.Qualification4;
            _Transcript.ProtocolNo = GenProtocolNo();
        }

        public void UpdateView()
        {
            // Reloads the row by the view's ID and pushes it back to the view; ProtocolNo is
            // loaded into the model, but the view has no field for it.
            _Transcript = GetModel("SELECT * FROM tblTranscript WHERE ID LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", _view.ID) });

            //update model view
            _view.ID = _Transcript.ID;
            // The view holds a student object rather than a RegNo, so the stored RegNo is resolved
            // to a student record here.
            _view.objStudent = StudentMasterController.Instance.GetModelByRegNo(_Transcript.RegNo);
            _view.ConferredDate = _Transcript.ConferredDate;
            _view.IssueDate = _Transcript.IssueDate;
            _view.IssueTime = _Transcript.IssueTime;
            _view.FinalResult = _Transcript.FinalResult;
            _view.Qualification1 = _Transcript.Qualification1;
            _view.Qualification2 = _Transcript.Qualification2;
            _view.Qualification3 = _Transcript.Qualification3;
            _view.Qualification4 = _Transcript.Qualification4;
        }

        //Model---------------------------
        public Model.Transcript GetModelByID(String p)
        {
            // Runs the same query as GetModel(String); both look a transcript up by ID.
            return GetModel("SELECT * FROM tblTranscript WHERE ID LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        public Model.Transcript GetModel(String p)
        {
            return GetModel("SELECT * FROM tblTranscript WHERE ID LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// Every row overwrites the same object, so the last matching row wins; with no rows, the
        /// object is returned as the constructor left it. DateTime.Parse throws FormatException on
        /// a null date column, because DBNull converts to an empty string.
        /// </summary>
        private Model.Transcript GetModel(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            Model.Transcript _obj = new Model.Transcript((byte)1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _obj.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _obj.ProtocolNo = CMD.dr.Rread()["ProtocolNo"].ToString();
                _obj.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                _obj.ConferredDate = DateTime.Parse(CMD.dr.Rread()["ConferredDate"].ToString());
                _obj.IssueDate = DateTime.Parse(CMD.dr.Rread()["IssueDate"].ToString());
                _obj.IssueTime = DateTime.Parse(CMD.dr.Rread()["IssueTime"].ToString());
                _obj.FinalResult = CMD.dr.Rread()["FinalResult"].ToString();
                _obj.Qualification1 = CMD.dr.Rread()["Qualification1"].ToString();
                _obj.Qualification2 = CMD.dr.Rread()["Qualification2"].ToString();
                _obj.Qualification3 = CMD.dr.Rread()["Qualification3"].ToString();
                _obj.Qualification4 = CMD.dr.Rread()["Qualification4"].ToString();
            }
            CMD.dr.Conreaderclose();
            return _obj;
        }

        public List<Model.Transcript> GetList(String p)
        {
            // Filters by RegNo, so this returns a student's transcripts.
            return GetList("SELECT * FROM tblTranscript WHERE RegNo LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// Builds one model per row into the shared _Transcriptlist, so every call returns the same
        /// list object.
        /// </summary>
        private List<Model.Transcript> GetList(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            _Transcriptlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _Transcriptlist.Add(new Model.Transcript((byte)1)
                                       {
                                           ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                                           ProtocolNo = CMD.dr.Rread()["ProtocolNo"].ToString(),
                                           RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                                           ConferredDate = DateTime.Parse(CMD.dr.Rread()["ConferredDate"].ToString()),
                                           IssueDate = DateTime.Parse(CMD.dr.Rread()["IssueDate"].ToString()),
                                           IssueTime = DateTime.Parse(CMD.dr.Rread()["IssueTime"].ToString()),
                                           FinalResult = CMD.dr.Rread()["FinalResult"].ToString(),
                                           Qualification1 = CMD.dr.Rread()["Qualification1"].ToString(),
                                           Qualification2 = CMD.dr.Rread()["Qualification2"].ToString(),
                                           Qualification3 = CMD.dr.Rread()["Qualification3"].ToString(),
                                           Qualification4 = CMD.dr.Rread()["Qualification4"].ToString(),
                                       });
            }
            CMD.dr.Conreaderclose();
            return _Transcriptlist;
        }

        /// <summary>
        /// Finds the newest protocol number for the current year and adds one. The literal DBC
        /// prefix and the four-digit year are stripped off and the rest is parsed as a number: a
        /// stored value ending in 12 gives 13, so the result is DBC, the year, then 13. With no row
        /// for this year, seq stays 1 and the result ends in 01. The {0:00} format pads only to two
        /// digits, so 100 and above print in full. A non-numeric remainder makes Convert.ToInt32
        /// throw.
        /// </summary>
        public string GenProtocolNo()
        {
            string y = DateTime.Now.ToString("yyyy");
            int seq = 1;
            // The newest number is chosen by highest ID rather than by its numeric part, so the
            // sequence follows insertion order.
            CMD.dr.Readerdata("SELECT TOP 1 ProtocolNo FROM tblTranscript WHERE ProtocolNo LIKE 'DBC" + y + "%' ORDER BY ID DESC", null, (byte)MainSections.NONE);
            while (CMD.dr.Rread().Read())
            {
                seq = Convert.ToInt32(CMD.dr.Rread()[0].ToString().Replace("DBC" + y, "")) + 1;
            }
            CMD.dr.Conreaderclose();
            return "DBC" + y + string.Format("{0:00}", seq);
        }
        //Model end------------------------
        public void Save()
        {
            // The view is pulled in first, and that step also sets the ProtocolNo the insert
            // writes.
            UpdateModelViewData(_view);
            tblTranscriptInsert(_Transcript);
        }

        public void Update()
        {
            UpdateModelViewData(_view);
            tblTranscriptUpdate(_Transcript);
        }

        public void Delete()
        {
            // Does not read the view; the ID comes from the last UpdateView or
            // UpdateModelViewData, so one of those must run first for the intended row.
            tblTranscriptDelete(_Transcript);
        }

        /// <summary>
        /// Queues the INSERT on CMD.datalist. The ten values bind positionally to the ten
        /// placeholders in the listed column order, and ID is left to the table.
        /// </summary>
        private void tblTranscriptInsert(Model.Transcript obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ProtocolNo));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.ConferredDate));
            paral.Add(new OdbcParameter("?", obj.IssueDate));
            paral.Add(new OdbcParameter("?", obj.IssueTime));
            paral.Add(new OdbcParameter("?", obj.FinalResult));
            paral.Add(new OdbcParameter("?", obj.Qualification1));
            paral.Add(new OdbcParameter("?", obj.Qualification2));
            paral.Add(new OdbcParameter("?", obj.Qualification3));
            paral.Add(new OdbcParameter("?", obj.Qualification4));

            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblTranscript(ProtocolNo,RegNo,ConferredDate,IssueDate,IssueTime,FinalResult,Qualification1,Qualification2,Qualification3,Qualification4) VALUES(?,?,?,?,?,?,?,?,?,?)", para = paral });
        }

        /// <summary>
        /// ProtocolNo is not in the SET list, so a transcript keeps its first number; ID is bound
        /// last for the WHERE clause.
        /// </summary>
        private void tblTranscriptUpdate(Model.Transcript obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.ConferredDate));
            paral.Add(new OdbcParameter("?", obj.IssueDate));
            paral.Add(new OdbcParameter("?", obj.IssueTime));
            paral.Add(new OdbcParameter("?", obj.FinalResult));
            paral.Add(new OdbcParameter("?", obj.Qualification1));
            paral.Add(new OdbcParameter("?", obj.Qualification2));
            paral.Add(new OdbcParameter("?", obj.Qualification3));
            paral.Add(new OdbcParameter("?", obj.Qualification4));
            paral.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblTranscript SET RegNo=?, ConferredDate=?, IssueDate=?, IssueTime=?, FinalResult=?, Qualification1=?, Qualification2=?, Qualification3=?, Qualification4=? WHERE ID LIKE ? ", para = paral });
        }

        /// <summary>
        /// Binds only the ID and queues the DELETE like the other writes.
        /// </summary>
        private void tblTranscriptDelete(Model.Transcript obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblTranscript WHERE ID LIKE ? ", para = paral });
        }
    }
}
