/*
 * Reads tblSubjectAssign rows into Model.SubjectAssign objects: either one row matched by academic
 * year and subject code, or every row of one academic year. Both public methods build their ?
 * parameters and pass them to a private reader. That reader calls CMD.dr.Readerdata, walks the
 * rows with Rread, and closes with Conreaderclose. Instance hands out one shared controller built
 * with no view.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;

namespace SolneNex.Controller
{
    /// <summary>
    /// Reads the subjects assigned to the semesters of an academic year from tblSubjectAssign.
    /// </summary>
    public class SubjectAssignController
    {
        /// <summary>
        /// Reused by every GetList call, so a list returned earlier is emptied and refilled by the
        /// next call.
        /// </summary>
        private List<Model.SubjectAssign> _SubjectAssignlist = new List<Model.SubjectAssign>();

        public SubjectAssignController(View.ISubjectAssign view)
        {
            // A null view is allowed. Instance passes null, so the shared controller is bound to
            // no view.
            if (view != null)
                view.SetController(this);
        }

        private static readonly Object padlock = new Object();
        private static SubjectAssignController _controller = null;

        public static SubjectAssignController Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so callers reading
                // Instance at the same moment get the same controller.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new SubjectAssignController(null);
                    return _controller;
                }
            }
        }

        //Model---------------------------
        public Model.SubjectAssign GetModelBySubjectCodeYear(String year, String subjectCode)
        {
            // The year is added first to match the first ?. With LIKE, a value holding % or _
            // matches a pattern, and one without them matches only equal text.
            return GetModel("SELECT * FROM tblSubjectAssign WHERE AcademicYear LIKE ? AND SubjectCode LIKE ?",
                new List<OdbcParameter> { new OdbcParameter("?", year), new OdbcParameter("?", subjectCode) });
        }

        /// <summary>
        /// With several rows the last one read wins; with none the fresh SubjectAssign(1) comes back
        /// with its fields unset.
        /// </summary>
        private Model.SubjectAssign GetModel(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            Model.SubjectAssign _obj = new Model.SubjectAssign((byte)1);
            // CurrSection defaults to NONE and reaches Readerdata as a byte.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _obj.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                _obj.Semester = CMD.dr.Rread()["Semester"].ToString();
            }
            CMD.dr.Conreaderclose();
            return _obj;
        }

        public List<Model.SubjectAssign> GetListByAcademicYear(String year)
        {
            return GetList("SELECT * FROM tblSubjectAssign WHERE AcademicYear LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", year) });
        }

        /// <summary>
        /// The returned list is a shared field that is cleared on each call.
        /// </summary>
        private List<Model.SubjectAssign> GetList(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            // Clearing first means rows from an earlier year never mix into this result.
            _SubjectAssignlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                // Each row gets its own object, and only SubjectCode and Semester are taken from
                // the row.
                _SubjectAssignlist.Add(new Model.SubjectAssign((byte)1)
                                       {
                                           SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                                           Semester = CMD.dr.Rread()["Semester"].ToString()
                                       });
            }
            CMD.dr.Conreaderclose();
            return _SubjectAssignlist;
        }
        //Model end------------------------
    }
}
