/*
 * Moves lecture-assignment records between a view implementing ILectureAssign and the
 * tblLectureAssign table. Reads run at once through CMD.dr with positional parameters, and each
 * row is copied onto LectureAssign objects. Writes only build an SQL string with an ordered
 * parameter list and append it to CMD.datalist; nothing is executed here. Save, Update and Delete
 * all work on the one model object held in _LectureAssign. Save first fills it from the view,
 * Delete copies only the ID, and Update sends whatever the object already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNex.Model;
using System.Windows.Forms;
using System.Data.Odbc;
using SolneNex.Common; 
using SolneNex.View;

namespace SolneNex.Controller
{
    public class LectureAssignController
    {
        #region Singleton-class-Instance
        //field
        private static readonly object padlock = new object();
        private static LectureAssignController _controller = null;
        //properties
        public static LectureAssignController Instance
        {
            get
            {
                // The lock stops two threads that read Instance at the same time from each
                // creating a controller.
                lock (padlock)
                {
                    if(_controller == null)
                        _controller = new LectureAssignController(null);
                    return _controller;
                }
            }

        }

        #endregion

        #region MainData-Fields-and-Constructor
        //data--------------------------
        private SolneNex.View.ILectureAssign _view;
        /// <summary>
        /// Every write method uses this one model object, so its values carry over from one call to
        /// the next.
        /// </summary>
        LectureAssign _LectureAssign = LectureAssign.Instance; //single instance for model
        /// <summary>
        /// GetList reuses this list and returns it, so a list handed out earlier changes when
        /// GetList runs again.
        /// </summary>
        List<LectureAssign> _LectureAssignlist = new List<LectureAssign>();

        //constructor
        public LectureAssignController(SolneNex.View.ILectureAssign view)
        {
            if (view != null)
            {
                this._view = view;
                // Hands the view a reference back to this controller.
                view.SetController( this);
            }
        }
        #endregion

        #region Auto-fill-data
        public void UpdateModelViewData(SolneNex.View.ILectureAssign _v)
        {
            _LectureAssign.ID = _v.ID;
            _LectureAssign.ProgramCode = _v.objsem.ProgramCode;
            _LectureAssign.AcademicYear = _v.objsem.Year;
            // The semester number and type are joined with " - ". For example, No 2 and Type "Odd"
            // give "2 - Odd".
            _LectureAssign.Semester = _v.objsem.No + " - " + _v.objsem.Type;
            _LectureAssign.SubjectCode = _v.objSubject.SubjectCode;
            _LectureAssign.LectureRegNo = _v.objStaff.RegNo;
            // Each fill resets Sync to "0" and empties Status, whatever the model held before.
            _LectureAssign.Sync = "0";
            _LectureAssign.Status = "";
        }
        #endregion

        #region CRUD Functions
        //select --------------- return one (for edit and delete operations)
        public SolneNex.Model.LectureAssign GetModel(string p)
        {
            // Matches with LIKE, so a plain value matches exactly, but any % or _ in p widens the
            // match.
            return GetModel("SELECT * FROM tblLectureAssign WHERE ID LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        private SolneNex.Model.LectureAssign GetModel(string sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            //single...model
            SolneNex.Model.LectureAssign md = new SolneNex.Model.LectureAssign(1);
            // Runs the query with the given parameters and with the section enum cast to byte.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);

            // If several rows match, each one overwrites md and the last row read wins. If none
            // match, md comes back with no field set by this method.
            while (CMD.dr.Rread().Read())
            {
                md.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                md.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
                md.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                md.Semester = CMD.dr.Rread()["Semester"].ToString();
                md.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                md.LectureRegNo = CMD.dr.Rread()["LectureRegNo"].ToString();
                md.Sync = CMD.dr.Rread()["Sync"].ToString();
                md.Status = CMD.dr.Rread()["Status"].ToString();
            }
            // The reader is closed only after the loop, once every row has been read.
            CMD.dr.Conreaderclose();
            return md;
        }
        
        //Search Operations ------------------------ list of records
        public List<SolneNex.Model.LectureAssign> GetList(string p)
        {
            // Searches by lecturer registration number, with the same LIKE matching as GetModel.
            return GetList("SELECT * FROM tblLectureAssign WHERE LectureRegNo LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }
        private List<SolneNex.Model.LectureAssign> GetList(string sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            // Cleared first so that results from an earlier search do not remain in the list.
            _LectureAssignlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _LectureAssignlist.Add(new SolneNex.Model.LectureAssign(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString(),
                    AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                    Semester = CMD.dr.Rread()["Semester"].ToString(),
                    SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                    LectureRegNo = CMD.dr.Rread()["LectureRegNo"].ToString(),
                    Sync = CMD.dr.Rread()["Sync"].ToString(),
                    Status = CMD.dr.Rread()["Status"].ToString(),
                });
            }
            CMD.dr.Conreaderclose();
            return _LectureAssignlist;
        }
        //CRUD Operations    ----------------- queued for execution ----------------
        public void Save()
        {
            UpdateModelViewData(_view);
            // ID is left out of the insert's column list, so the value copied from the view is not
            // written.
            tblLectureAssignInsert(_LectureAssign);
        }
        public void Update()
        {
            // Does not refresh from the view, so it writes whatever the model last held after
            // Save, Delete or direct setting.
            tblLectureAssignUpdate(_LectureAssign);
        }
        public void Delete()
        {
            _LectureAssign.ID = _view.ID; //get ID for deletion from view
            tblLectureAssignDelete(_LectureAssign);
        }
        //private functions
        private void tblLectureAssignInsert(SolneNex.Model.LectureAssign obj)
        {
            // The placeholders are positional "?", so the order of these Add calls must match the
            // column order in VALUES.
            List<OdbcParameter> parameters = new List<OdbcParameter>();
            parameters.Add(new OdbcParameter("?", obj.ProgramCode ));
parameters.Add(new OdbcParameter("?", obj.AcademicYear ));
parameters.Add(new OdbcParameter("?", obj.Semester ));
parameters.Add(new OdbcParameter("?", obj.SubjectCode ));
parameters.Add(new OdbcParameter("?", obj.LectureRegNo ));
parameters.Add(new OdbcParameter("?", obj.Sync ));
parameters.Add(new OdbcParameter("?", obj.Status ));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblLectureAssign(ProgramCode,AcademicYear,Semester,SubjectCode,LectureRegNo,Sync,Status) VALUES(?,?,?,?,?,?,?)", para = parameters });
        }
        private void tblLectureAssignUpdate(SolneNex.Model.LectureAssign obj)
        {
            List<OdbcParameter> parameters = new List<OdbcParameter>();
            parameters.Add(new OdbcParameter("?", obj.ProgramCode ));
parameters.Add(new OdbcParameter("?", obj.AcademicYear ));
parameters.Add(new OdbcParameter("?", obj.Semester ));
parameters.Add(new OdbcParameter("?", obj.SubjectCode ));
parameters.Add(new OdbcParameter("?", obj.LectureRegNo ));
parameters.Add(new OdbcParameter("?", obj.Sync ));
parameters.Add(new OdbcParameter("?", obj.Status ));
// ID is added last to fill the WHERE placeholder that follows the seven SET values.
parameters.Add(new OdbcParameter("?", obj.ID ));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblLectureAssign SET ProgramCode=?, AcademicYear=?, Semester=?, SubjectCode=?, LectureRegNo=?, Sync=?, Status=? WHERE ID LIKE ? ", para = parameters });
        }
        private void tblLectureAssignDelete(SolneNex.Model.LectureAssign obj)
        {
            List<OdbcParameter> parameters = new List<OdbcParameter>();            
            parameters.Add(new OdbcParameter("?", obj.ID ));
            // Only the ID is bound; the other model fields play no part in the delete.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblLectureAssign WHERE ID LIKE ? ", para = parameters });
        }

        #endregion


    }
}
