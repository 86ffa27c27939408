/*
 * Maps rows of tblExamSetupBody to ExamSetupBody models and back, for a view that implements
 * IExamSetupBody. Reads run at once through CMD.dr and fill either the single model field or the
 * list field. Writes are not executed here; they are queued as SQL with parameters on
 * CMD.datalist. Save, Delete and the default Update path first copy the view into the model, so
 * they need a controller built with a view. The lazily created Instance has none.
 */
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;
using SolneNex.Model;
using SolneNex.View;

namespace SolneNex.Controller
{
    public class ExamSetupBodyController
    {
        private IExamSetupBody _view;
        /// <summary>
        /// Starts as the shared ExamSetupBody.Instance, so UpdateModelViewData writes into that
        /// object until UpdateView or SetModel replaces the reference.
        /// </summary>
        private ExamSetupBody _ExamSetupBody = ExamSetupBody.Instance;
        /// <summary>
        /// Reused by every GetList call and by SetList, and holds the rows that the Type3 Update
        /// marks as synced.
        /// </summary>
        private List<ExamSetupBody> _ExamSetupBodylist = new List<ExamSetupBody>();
        /// <summary>
        /// With a null view nothing is stored; otherwise the view is given a reference back to this
        /// controller through SetController.
        /// </summary>
        public ExamSetupBodyController(IExamSetupBody view)
        {
            if (view != null)
            {
                _view = view;
                view.SetController(this);
            }
        }
        private static readonly object padlock = new object();
        private static ExamSetupBodyController _controller = null;
        /// <summary>
        /// Built on first access under the lock with a null view, so its _view stays null and only
        /// members that don't read _view suit it.
        /// </summary>
        public static ExamSetupBodyController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ExamSetupBodyController(null);

                    return _controller;
                }
            }
        }
        /// <summary>
        /// Copies the view into the model and resets Sync to "0" and Status to empty on every call,
        /// so an insert or update from the view stores the row as unsynced.
        /// </summary>
        public void UpdateModelViewData(IExamSetupBody _v)
        {
            _ExamSetupBody.ID = _v.ID;
            _ExamSetupBody.ExamCode = _v.ExamCode;
            _ExamSetupBody.ProgramCode = _v.objYearSemester.ProgramCode;
            _ExamSetupBody.AcademicYear = _v.objYearSemester.Year;
            // Semester is stored as one string "No - Type"; for No 1 and Type "Odd" it becomes "1
            // - Odd", the form UpdateView splits on the dash.
            _ExamSetupBody.Semester = _v.objYearSemester.No + " - " + _v.objYearSemester.Type;
            _ExamSetupBody.Type = _v.ApplyType;
            _ExamSetupBody.Sync = "0";
            _ExamSetupBody.Status = "";
        }
        /// <summary>
        /// Reloads the row whose ID matches the view's ID and pushes it back to the view, replacing
        /// _ExamSetupBody with the loaded object.
        /// </summary>
        public void UpdateView()
        {
            _ExamSetupBody = GetModel("SELECT * FROM tblExamSetupBody WHERE ID LIKE ?"
            , new List<OdbcParameter>() { new OdbcParameter("?", _view.ID) });

            _view.ID = _ExamSetupBody.ID;
            _view.ExamCode = _ExamSetupBody.ExamCode;
            // The first dash splits Semester: for "1 - Odd" IndexOf gives 2, so No is "1 " trimmed
            // and converted to 1, and Type is the 4 characters after the dash, " Odd", trimmed to
            // "Odd".
            _view.objYearSemester = new AcademicYearSemester(1)
            {
                ProgramCode = _ExamSetupBody.ProgramCode,
                Year = _ExamSetupBody.AcademicYear,
                No = System.Convert.ToInt16(_ExamSetupBody.Semester.Substring(0, _ExamSetupBody.Semester.IndexOf('-')).Trim()),
                Type = _ExamSetupBody.Semester.Substring(_ExamSetupBody.Semester.IndexOf('-') + 1, _ExamSetupBody.Semester.Length - _ExamSetupBody.Semester.IndexOf('-') - 1).Trim()

            };
            _view.ApplyType = _ExamSetupBody.Type;

        }
        /// <summary>
        /// Loads by ID; the string is bound to a LIKE, so wildcard characters in it can match
        /// several IDs, and then the last row read wins.
        /// </summary>
        public ExamSetupBody GetModel(string p)
        {
            return GetModel("SELECT * FROM tblExamSetupBody WHERE ID LIKE ?"
                 , new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Only setup rows whose program, year and semester have an assignment with the given
        /// subject code pass the WHERE, so rows without a match are dropped despite the outer join;
        /// p2 filters the academic year.
        /// </summary>
        public ExamSetupBody GetModelBySubjectCode(string p, string p2)
        {
            return GetModel("SELECT * FROM tblExamSetupBody " +
                " LEFT OUTER JOIN tblSubjectAssign ON tblSubjectAssign.ProgramCode = tblExamSetupBody.ProgramCode" +
                " AND tblSubjectAssign.AcademicYear = tblExamSetupBody.AcademicYear" +
                " AND tblSubjectAssign.Semester = tblExamSetupBody.Semester" +
                " WHERE tblSubjectAssign.SubjectCode LIKE ?" +
                " AND tblExamSetupBody.AcademicYear LIKE ?"
                 , new List<OdbcParameter>() { new OdbcParameter("?", p), new OdbcParameter("?", p2) });
        }
        /// <summary>
        /// Returns a fresh model even when no row matches, leaving its fields as ExamSetupBody(1)
        /// sets them. With several rows, each loop pass overwrites the same object, so the last row
        /// wins. Sync and Status are not read here.
        /// </summary>
        private ExamSetupBody GetModel(string sql, List<OdbcParameter> paral
          , MainSections CurrSection = MainSections.NONE)
        {
            ExamSetupBody obj = new ExamSetupBody(1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                obj.ID = System.Convert.ToInt32(CMD.dr.Rread()["ID"]);
                obj.ExamCode = CMD.dr.Rread()["ExamCode"].ToString();
                obj.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
                obj.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                obj.Semester = CMD.dr.Rread()["Semester"].ToString();
                // Type is parsed by name from the stored text, which is the ToString value written
                // by the insert and update builders.
                obj.Type = (ExamType)System.Enum.Parse(typeof(ExamType), CMD.dr.Rread()["Type"].ToString());
            }
            CMD.dr.Conreaderclose();
            return obj;
        }
        public List<ExamSetupBody> GetListByExamCode(string p)
        {
            return GetList("SELECT * FROM tblExamSetupBody WHERE ExamCode LIKE ?"
                 , new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Runs the same query as GetListByExamCode.
        /// </summary>
        public List<ExamSetupBody> GetList(string p)
        {
            return GetList("SELECT * FROM tblExamSetupBody WHERE ExamCode LIKE ?"
                 , new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Rows are sorted by the Semester text, so the order follows string comparison of the "No
        /// - Type" values.
        /// </summary>
        public List<ExamSetupBody> GetListByYear(string p)
        {
            return GetList("SELECT * FROM tblExamSetupBody WHERE AcademicYear LIKE ? ORDER BY Semester ASC"
                 , new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Unlike the single-row reader, this one also fills Sync and Status.
        /// </summary>
        private List<ExamSetupBody> GetList(string sql, List<OdbcParameter> paral
            , MainSections CurrSection = MainSections.NONE)
        {
            // The list field itself is cleared and returned, so a list a caller kept from an
            // earlier call is emptied and refilled by this one.
            _ExamSetupBodylist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _ExamSetupBodylist.Add(new ExamSetupBody(1)
                {
                    ID = System.Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    ExamCode = CMD.dr.Rread()["ExamCode"].ToString(),
                    ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString(),
                    AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                    Semester = CMD.dr.Rread()["Semester"].ToString(),
                    Type = (ExamType)System.Enum.Parse(typeof(ExamType), CMD.dr.Rread()["Type"].ToString()),
                    Sync = CMD.dr.Rread()["Sync"].ToString(),
                    Status = CMD.dr.Rread()["Status"].ToString()
                });
            }
            CMD.dr.Conreaderclose();
            return _ExamSetupBodylist;
        }

        /// <summary>
        /// Replaces the model used by the Type2 status update and by later copies from the view.
        /// </summary>
        internal void SetModel(ExamSetupBody examSetupBody)
        {
            _ExamSetupBody = examSetupBody;
        }
        /// <summary>
        /// Stores the caller's list instance itself, so later GetList or SetList calls clear that
        /// caller's list.
        /// </summary>
        internal void SetList(List<ExamSetupBody> listm)
        {
            _ExamSetupBodylist = listm;
        }
        /// <summary>
        /// Only ID is taken from each dictionary, so this list is enough for the sync update but
        /// not for anything that reads the other fields. This controller is returned, so a chained
        /// Update marks the rows listed here.
        /// </summary>
        public ExamSetupBodyController SetList(List<Dictionary<string, object>> obj)
        {

            _ExamSetupBodylist.Clear();
            foreach (var dict in obj)
            {
                _ExamSetupBodylist.Add(new ExamSetupBody(1) { ID = System.Convert.ToInt32(dict["ID"]) });
            }
            return this;
        }

        /// <summary>
        /// Queues an INSERT built from the current view values; ID is not in the column list.
        /// </summary>
        public void Save()
        {
            UpdateModelViewData(_view);
            tblExamSetupBodyInsert(_ExamSetupBody);
        }
        /// <summary>
        /// MC.updatetype selects the path. None writes all view fields by ID. Type3 queues one sync
        /// mark per listed row. Type2 writes the current model's Sync and Status to every row with
        /// its ExamCode. Any other value queues nothing.
        /// </summary>
        public void Update()
        {
            if (MC.updatetype == ManagerType.None)
            {
                UpdateModelViewData(_view);
                tblExamSetupBodyUpdate(_ExamSetupBody);
            }
            else
                if (MC.updatetype == ManagerType.Type3)
            {
                foreach (ExamSetupBody obj in _ExamSetupBodylist)
                {
                    tblExamSetupBodyUpdateSync(obj);
                }
            }
            else if (MC.updatetype == ManagerType.Type2)
            {
                // Nothing is copied from the view, so Sync, Status and ExamCode must already be
                // set on _ExamSetupBody, for example through SetModel.
                tblExamSetupBodyUpdateStatus(_ExamSetupBody);
            }
        }
        /// <summary>
        /// The view is copied into the model so that its ID is available for the delete.
        /// </summary>
        public void Delete()
        {
            UpdateModelViewData(_view);
            tblExamSetupBodyDelete(_ExamSetupBody);
        }

        /// <summary>
        /// Parameters are positional, so their order must match the six placeholders in the column
        /// list.
        /// </summary>
        private void tblExamSetupBodyInsert(ExamSetupBody obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.AcademicYear));
            paral.Add(new OdbcParameter("?", obj.Semester));
            paral.Add(new OdbcParameter("?", obj.Type.ToString()));
            paral.Add(new OdbcParameter("?", obj.Sync));
            CMD.datalist.Add(new SQLexecute.datalist
            {
                sql = "INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type,Sync) VALUES(?,?,?,?,?,?)",
                para = paral,
            });
        }
        private void tblExamSetupBodyUpdate(ExamSetupBody obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            paral.Add(new OdbcParameter("?", obj.ProgramCode));
            paral.Add(new OdbcParameter("?", obj.AcademicYear));
            paral.Add(new OdbcParameter("?", obj.Semester));
            paral.Add(new OdbcParameter("?", obj.Type.ToString()));
            paral.Add(new OdbcParameter("?", obj.Sync));
            // ID goes last because it binds the WHERE placeholder after the six SET values.
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist
            {
                sql = "UPDATE tblExamSetupBody SET ExamCode=?, ProgramCode=?, AcademicYear=?, Semester=?, Type=?, Sync=? WHERE ID LIKE ? ",
                para = paral,
            });
        }
        /// <summary>
        /// Sets Sync to '1' by ID only, so list entries from SetList that carry just an ID are
        /// enough.
        /// </summary>
        private void tblExamSetupBodyUpdateSync(ExamSetupBody obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist
            {
                sql = "UPDATE tblExamSetupBody SET Sync='1' WHERE ID LIKE ? ",
                para = paral,
            });
        }

        private void tblExamSetupBodyUpdateStatus(ExamSetupBody obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Sync));
            paral.Add(new OdbcParameter("?", obj.Status));
            paral.Add(new OdbcParameter("?", obj.ExamCode));
            CMD.datalist.Add(new SQLexecute.datalist
            {
                sql = "UPDATE tblExamSetupBody SET Sync=?,Status=? WHERE ExamCode LIKE ? ",
                para = paral,
            });
        }

        /// <summary>
        /// Removes by ID bound through LIKE, as the other ID-based statements do.
        /// </summary>
        private void tblExamSetupBodyDelete(ExamSetupBody obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist
            {
                sql = "DELETE FROM tblExamSetupBody WHERE ID LIKE ? ",
                para = paral,
            });
        }
    }
}
