/*
 * Builds parameterized ODBC SQL for tblExamSetupBody. Reads run at once through the shared CMD.dr
 * reader and turn each row into an ExamSetupBody. Writes run nothing themselves: each appends a
 * datalist entry to the shared CMD.datalist, to be run later through CMD.Execute. The controller
 * is one lazily created instance whose model and list fields are set by SetModel, SetList or a
 * query, and are then read by Save, Update and Delete. Update picks which statement to queue from
 * MC.updatetype.
 */
using SQLdr;
using SQLexecute;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using TeldaTix.Common;
using SolneNex.Model;
using CMD = SolneNex.Common.CMD;
using ExamType = SolneNex.Common.ExamType;

namespace TeldaTix.Controller
{
    public class ExamSetupBodyController
    {
        /// <summary>
        /// Guards the lazy creation so that two threads reaching Instance first at the same time
        /// still get one controller.
        /// </summary>
        private static readonly object padlock = new object();
        #region Singleton
        private static ExamSetupBodyController _controller = null;
        public static ExamSetupBodyController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ExamSetupBodyController();
                    return _controller;
                }
            }
        }
        #endregion

        #region Model
        /// <summary>
        /// Starts as ExamSetupBody.Instance until SetModel replaces it; Save, Delete and the None
        /// and Type2 branches of Update read this field.
        /// </summary>
        private ExamSetupBody _ExamSetupBody = ExamSetupBody.Instance;

        #region List
        /// <summary>
        /// One list object is reused: GetList clears and refills it and returns it, so a list a
        /// caller got earlier changes on the next query or SetList call.
        /// </summary>
        private List<ExamSetupBody> _ExamSetupBodylist = new List<ExamSetupBody>();
        #endregion
        #endregion

        #region Property
        #region GetModel
        public ExamSetupBody GetModel(String p)
        {
            // LIKE with a value holding no wildcards matches the exact text; '%' or '_' in p
            // widens the match.
            String sql = "SELECT * FROM tblExamSetupBody WHERE ID LIKE ?";


            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", p));

            return GetModel(sql, _lop, MainSections.NONE);
        }

        /// <summary>
        /// Joins tblSubjectAssign on program, academic year and semester, then filters by subject
        /// code (p) and year (p2); if several rows match, the private GetModel keeps the last one.
        /// </summary>
        public ExamSetupBody GetModelBySubjectCode(String p, String p2)
        {
            String sql = "SELECT * FROM tblExamSetupBody "+
                " LEFT OUTER JOIN tblSubjectAssign ON tblSubjectAssign.ProgramCode = tblExamSetupBody.ProgramCode "+
                "AND tblSubjectAssign.AcademicYear = tblExamSetupBody.AcademicYear "+
                "AND tblSubjectAssign.Semester = tblExamSetupBody.Semester WHERE tblSubjectAssign.SubjectCode LIKE ? AND tblExamSetupBody.AcademicYear LIKE ?";


            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", p));
            _lop.Add(new OdbcParameter("?", p2));

            return GetModel(sql, _lop, MainSections.NONE);
        }

        /// <summary>
        /// Overwrites the same object for every row, so with rows A then B the result holds B's
        /// values, and with no rows it keeps the ExamSetupBody(1) defaults. Sync and Status are not
        /// read here, unlike in GetList.
        /// </summary>
        private ExamSetupBody GetModel(String sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            ExamSetupBody _exam = new ExamSetupBody(1);

            // The section enum is passed to the reader as its byte value.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _exam.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _exam.ExamCode = CMD.dr.Rread()["ExamCode"].ToString();
                _exam.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
                _exam.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                _exam.Semester = CMD.dr.Rread()["Semester"].ToString();
                // Enum.Parse accepts the stored enum name, as the writes store it, and throws if
                // the text names no ExamType.
                _exam.Type = (ExamType)Enum.Parse(typeof(ExamType), CMD.dr.Rread()["Type"].ToString());
            }
            // The shared reader is closed only after the loop, before the model is returned.
            CMD.dr.Conreaderclose();
            return _exam;
        }

        /// <summary>
        /// Runs the same SQL as GetList(string); both fill the shared list.
        /// </summary>
        public List<ExamSetupBody> GetListByExamCode(String p)
        {
            String sql = "SELECT * FROM tblExamSetupBody " +
                        "WHERE ExamCode LIKE ?";


            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", p));

            return GetList(sql, _lop, MainSections.NONE);
        }

        public List<ExamSetupBody> GetList(string p)
        {
            String sql = "SELECT * FROM tblExamSetupBody WHERE ExamCode LIKE ?";


            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", p));

            return GetList(sql, _lop, MainSections.NONE);
        }

        public List<ExamSetupBody> GetListByYear(string p)
        {
            // The sort order follows the column type of Semester in the database.
            String sql = "SELECT * FROM tblExamSetupBody " +
                        "WHERE AcademicYear LIKE ? ORDER BY Semester ASC";


            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", p));

            return GetList(sql, _lop, MainSections.NONE);
        }

        /// <summary>
        /// Clears the shared list, then adds one new model per row, including Sync and Status; an
        /// empty result returns the same list, now empty.
        /// </summary>
        private List<ExamSetupBody> GetList(String sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            _ExamSetupBodylist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _ExamSetupBodylist.Add(new ExamSetupBody(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    ExamCode = CMD.dr.Rread()["ExamCode"].ToString(),
                    ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString(),
                    AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                    Semester = CMD.dr.Rread()["Semester"].ToString(),
                    Type = (ExamType)Enum.Parse(typeof(ExamType), CMD.dr.Rread()["Type"].ToString()),
                    Sync = CMD.dr.Rread()["Sync"].ToString(),
                    Status = CMD.dr.Rread()["Status"].ToString(),
                });
            }
            CMD.dr.Conreaderclose();
            return _ExamSetupBodylist;
        }
        #endregion

        #region SetModel
        /// <summary>
        /// Sets the target of Save, Delete and the None and Type2 branches of Update.
        /// </summary>
        internal void SetModel(ExamSetupBody examSetupBody)
        {
            _ExamSetupBody = examSetupBody;
        } 
        #endregion

        #region SetList
        internal void SetList(List<ExamSetupBody> listm)
        {
            // Keeps the caller's list object itself, so a later GetList or SetList clears and
            // refills that caller's list.
            _ExamSetupBodylist  = listm;
        }

        /// <summary>
        /// Rebuilds the shared list with only ID set on each model; other fields keep their
        /// defaults. Every dictionary must have an "ID" key whose value Convert.ToInt32 accepts.
        /// Returns Instance so the caller can chain Update, whose Type3 branch needs only the IDs.
        /// </summary>
        public ExamSetupBodyController SetList(List<Dictionary<string, object>> obj)
        {
            _ExamSetupBodylist.Clear();
            foreach (Dictionary<string, object> rsobj in obj)
                _ExamSetupBodylist.Add(new ExamSetupBody(1)
                {
                    ID = Convert.ToInt32(rsobj["ID"]),
                });

            return Instance;
        } 
        #endregion
        #endregion

        #region Method
        #region Save
        public void Save()
        {
            // Only queues the INSERT; nothing reaches the database until CMD.Execute runs the
            // queue.
            tblExamSetupBodyInsert(_ExamSetupBody);
        }
        #endregion

        #region Update
        public void Update()
        {
            // Any updatetype other than None, Type3 or Type2 queues nothing.
            if (MC.updatetype == ManagerType.None)
            {
                tblExamSetupBodyUpdate(_ExamSetupBody);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                // Queues one UPDATE per list item; an empty list queues none.
                foreach (ExamSetupBody item in _ExamSetupBodylist)
                    tblExamSetupBodyUpdateSync(item);
            }
            else if (MC.updatetype == ManagerType.Type2)
            {
                tblExamSetupBodyUpdateStatus(_ExamSetupBody);
            }
        }
        #endregion

        #region Delete
        public void Delete()
        {
            tblExamSetupBodyDelete(_ExamSetupBody);
        }
        #endregion
        #endregion

        #region Query
        #region Insert 
        /// <summary>
        /// Insert (1) Records in Table ExamSetupBody
        /// </summary>
        /// <param name="obj">ExamSetupBody set to parameters</param>
        private void tblExamSetupBodyInsert(ExamSetupBody obj)
        {
            // Parameters bind by position, so their order must match the column list in the
            // INSERT; ID is not supplied.
            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", obj.ExamCode));
            _lop.Add(new OdbcParameter("?", obj.ProgramCode));
            _lop.Add(new OdbcParameter("?", obj.AcademicYear));
            _lop.Add(new OdbcParameter("?", obj.Semester));
            _lop.Add(new OdbcParameter("?", obj.Type.ToString()));
            _lop.Add(new OdbcParameter("?", obj.Sync));

            CMD.datalist.Add(

                new datalist()
                {
                    sql = "INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type,Sync) VALUES(?,?,?,?,?,?)",
                    para = _lop
                }
                );
        }
        #endregion

        #region Update 
        /// <summary>
        /// Update (1) Records in Table  
        /// </summary>
        /// <param name="obj">ExamSetupBody set to parameters</param>
        private void tblExamSetupBodyUpdate(ExamSetupBody obj)
        {
            List<OdbcParameter> _lop = new List<OdbcParameter>();
            _lop.Add(new OdbcParameter("?", obj.ExamCode));
            _lop.Add(new OdbcParameter("?", obj.ProgramCode));
            _lop.Add(new OdbcParameter("?", obj.AcademicYear));
            _lop.Add(new OdbcParameter("?", obj.Semester));
            // Type is stored as its enum name, as in the insert.
            _lop.Add(new OdbcParameter("?", obj.Type.ToString()));
            _lop.Add(new OdbcParameter("?", obj.Sync));
            // ID is added last to match the WHERE clause, the final placeholder.
            _lop.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(
                new datalist()
                {
                    sql = "UPDATE tblExamSetupBody SET ExamCode=?, ProgramCode=?, AcademicYear=?, Semester=?, Type=?, Sync=? WHERE ID LIKE ? ",
                    para = _lop
                }
                );
        }
        #endregion

        #region Update Sync 
        /// <summary>
        /// Update (1) Records in Table  
        /// </summary>
        /// <param name="obj">ExamSetupBody set to parameters</param>
        private void tblExamSetupBodyUpdateSync(ExamSetupBody obj)
        {
            List<OdbcParameter> _lop = new List<OdbcParameter>();
            // Only ID is bound; Sync is set to the literal '1' in the SQL.
            _lop.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(
                new datalist()
                {
                    sql = "UPDATE tblExamSetupBody SET Sync='1' WHERE ID LIKE ? ",
                    para = _lop
                }
                );
        }
        #endregion

        #region Update Status 
        /// <summary>
        /// Update (1) Records in Table  
        /// </summary>
        /// <param name="obj">ExamSetupBody set to parameters</param>
        private void tblExamSetupBodyUpdateStatus(ExamSetupBody obj)
        {
            List<OdbcParameter> _lop = new List<OdbcParameter>();
            // Parameters bind by position: Sync, then Status, then the ExamCode matched.
            _lop.Add(new OdbcParameter("?", obj.Sync));
            _lop.Add(new OdbcParameter("?", obj.Status));
            // Matches by ExamCode, not ID, so every row of that exam gets the same Sync and
            // Status.
            _lop.Add(new OdbcParameter("?", obj.ExamCode));

            CMD.datalist.Add(
                new datalist()
                {
                    sql = "UPDATE tblExamSetupBody SET Sync=?,Status=? WHERE ExamCode LIKE ? ",
                    para = _lop
                }
                );
        }
        #endregion

        #region Delete 
        /// <summary>
        /// Delete (1) Records in Table 
        /// </summary>
        /// <param name="obj">ExamSetupBody id set to parameters</param>
        private void tblExamSetupBodyDelete(ExamSetupBody obj)
        {
            List<OdbcParameter> _lop = new List<OdbcParameter>();
            // Queues the DELETE by ID; it runs only when CMD.Execute runs the queue.
            _lop.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(
                new datalist()
                {
                    sql = "DELETE FROM tblExamSetupBody WHERE ID LIKE ? ",
                    para = _lop
                }
                );
        }
        #endregion
        #endregion
    }
}
