/*
 * Moves student application records between a view, a shared StudentApplication model and the
 * tblApplication table through ODBC. Reads run immediately through the CMD.dr reader and map each
 * row column by column onto StudentApplication objects. Writes do not run here: Save, Update and
 * Delete build a positional parameter list and append a SQL statement to CMD.datalist. The
 * controller keeps one current model (_Application) and one working list (_Applicationlist). Which
 * write is queued depends on which of these the caller last filled through SetModel, SetList,
 * GetList or GetMainModel.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;
using SolneNex.Model;
using SolneNex.View;

namespace SolneNex.Controller
{
    public class StudentApplicationController
    {
        /// <summary>
        /// Guards creation of the lazily built shared controller in Instance, so concurrent first
        /// callers get the same object.
        /// </summary>
        private static readonly object padlock = new object();
        /// <summary>
        /// Set only when the constructor receives a non-null view; GetMainModel reads from it.
        /// </summary>
        private IStudentApplication _view;
        private static StudentApplicationController _controller = null;
        /// <summary>
        /// Starts as the shared StudentApplication.Instance, so edits made through
        /// UpdateModelViewData land on that shared object until SetModel replaces the reference.
        /// </summary>
        private StudentApplication _Application = StudentApplication.Instance;
        /// <summary>
        /// Reused by GetList, which clears and refills it, and read by Save; a list handed out by
        /// GetList is this same object.
        /// </summary>
        private List<StudentApplication> _Applicationlist = new List<StudentApplication>();

        /// <summary>
        /// Wires the view in both directions: the controller keeps the view and the view is handed
        /// back this controller through SetController.
        /// </summary>
        public StudentApplicationController(IStudentApplication view)
        {
            // A null view skips the wiring entirely, which is how Instance builds its view-less
            // controller.
            if (view != null) {
                _view = view;
                view.SetController(this);
            }
        }

        /// <summary>
        /// Returns one process-wide controller created with a null view, so it has no view to pull
        /// data from.
        /// </summary>
        public static StudentApplicationController Instance
        {
            get {
                // The null check and the creation both happen under the lock, so the check and
                // assignment cannot interleave between threads.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new StudentApplicationController(null);
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Copies every form field from the given view onto the current model, overwriting whatever
        /// it held. It does not read the database.
        /// </summary>
        public void UpdateModelViewData(IStudentApplication _v)
        {
            _Application.Date = _v.Date;
            _Application.AppNo = _v.AppNo;
            _Application.AcademicYear = _v.AcademicYear;
            // The view exposes the program as an object; only its Code is stored on the model.
            _Application.ProgarmCode = _v.objProgram.Code;
            _Application.SureName = _v.Surname;
            _Application.Name = _v.StudentName;
            _Application.DOB = _v.DOB;
            _Application.Country = _v.Country;
            _Application.NIC = _v.NIC;
            _Application.Address = _v.Address;
            _Application.TelHome = _v.TelHome;
            _Application.TelMobile = _v.TelMobile;
            _Application.Email = _v.Email;
            _Application.Diocese = _v.Diocese;
            // View and model names differ here (Marita to Marital, StudentStatus to Status,
            // OLSceince to Science further down), so a renamed property must be matched on both
            // sides.
            _Application.Marital = _v.Marita;
            _Application.Status = _v.StudentStatus;
            _Application.OLYear = _v.OLYear;
            _Application.OLAdmissionNo = _v.OLAddmitionNo;
            _Application.English = _v.OLEnglish;
            _Application.Maths = _v.OLMaths;
            _Application.Science = _v.OLSceince;
            _Application.Language = _v.OLLanguage;
            _Application.ALYear = _v.ALYear;
            _Application.ALAdmissionNo = _v.ALAdmissionNo;
            _Application.Section = _v.ALSection;
            _Application.ALResult = _v.ALResult;
            _Application.CerIn = _v.CerIn;
            _Application.CerYear = _v.CerYear;
            _Application.CerIns = _v.CerIns;
            _Application.DipIn = _v.DipIn;
            _Application.DipYear = _v.DipYear;
            _Application.DipIns = _v.DipIns;
            _Application.DegIn = _v.DegIn;
            _Application.DegYear = _v.DegYear;
            _Application.DegIns = _v.DegIns;
            _Application.Department = _v.Department;
            _Application.Organization = _v.Organization;
            _Application.Designation = _v.Designation;
            _Application.Duration = _v.Duration;
            _Application.Semester = _v.Semester;
            _Application.Month = _v.Month;
            _Application.Total = _v.Total;
            _Application.RefID = _v.RefID;
        }

        /// <summary>
        /// Refreshes the current model from the view held by this controller and returns that same
        /// model object, not a copy.
        /// </summary>
        public StudentApplication GetMainModel()
        {
            // Relies on _view having been set by the constructor; the controller from Instance has
            // none.
            UpdateModelViewData(_view);
            return _Application;
        }

        public StudentApplication GetModelByAppNo(string appno)
        {
            // Looks up by application number using LIKE, so wildcard characters in appno widen the
            // match. Only the last matching row survives, as the private GetModel keeps
            // overwriting one object.
            return GetModel("SELECT * FROM tblApplication WHERE AppNo LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", appno) }, MainSections.NONE);
        }

        //------------------------------------------------------
        //- GetModel/GetList Functions
        //------------------------------------------------------
        public StudentApplication GetModel(string p)
        {
            // p is the application's ID, the key that Update and Delete use.
            return GetModel("SELECT * FROM tblApplication WHERE ID LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", p) }, MainSections.NONE);
        }

        /// <summary>
        /// Runs the query and fills one new StudentApplication from the result rows. Every row
        /// overwrites the same object, so with three matches the values of the third are returned.
        /// With no rows the object comes back as constructed by StudentApplication(1), untouched.
        /// </summary>
        private StudentApplication GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            StudentApplication _Applications = new StudentApplication(1);
            // The section enum is narrowed to a byte for the reader; MainSections.NONE is passed
            // by every caller in this class.
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Rread() is called again for each column rather than held in a local, so every lookup
            // goes through the CMD.dr accessor to the current row.
            while (CMD.dr.Rread().Read())
            {
                _Applications.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                // The column is turned into text and parsed back, so the stored value must be text
                // that DateTime.Parse accepts under the current culture. A NULL column becomes
                // empty text and the parse throws.
                _Applications.Date = DateTime.Parse(CMD.dr.Rread()["Date"].ToString());
                _Applications.AppNo = CMD.dr.Rread()["AppNo"].ToString();
                _Applications.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                _Applications.ProgarmCode = CMD.dr.Rread()["ProgarmCode"].ToString();
                _Applications.SureName = CMD.dr.Rread()["SureName"].ToString();
                _Applications.Name = CMD.dr.Rread()["Name"].ToString();
                _Applications.DOB = DateTime.Parse(CMD.dr.Rread()["DOB"].ToString());
                _Applications.Country = CMD.dr.Rread()["Country"].ToString();
                _Applications.NIC = CMD.dr.Rread()["NIC"].ToString();
                _Applications.Address = CMD.dr.Rread()["Address"].ToString();
                _Applications.TelHome = CMD.dr.Rread()["TelHome"].ToString();
                _Applications.TelMobile = CMD.dr.Rread()["TelMobile"].ToString();
                _Applications.Email = CMD.dr.Rread()["Email"].ToString();
                _Applications.Diocese = CMD.dr.Rread()["Diocese"].ToString();
                _Applications.Marital = CMD.dr.Rread()["Marital"].ToString();
                // Status is stored as the enum member's name, matching the Status.ToString()
                // written by insert and update. Enum.Parse throws if the stored text names no
                // member.
                _Applications.Status = (Status)Enum.Parse(typeof(Status), CMD.dr.Rread()["Status"].ToString());
                _Applications.OLYear = CMD.dr.Rread()["OLYear"].ToString();
                _Applications.OLAdmissionNo = CMD.dr.Rread()["OLAdmissionNo"].ToString();
                _Applications.English = CMD.dr.Rread()["English"].ToString();
                _Applications.Maths = CMD.dr.Rread()["Maths"].ToString();
                _Applications.Science = CMD.dr.Rread()["Science"].ToString();
                _Applications.Language = CMD.dr.Rread()["Language"].ToString();
                _Applications.ALYear = CMD.dr.Rread()["ALYear"].ToString();
                _Applications.ALAdmissionNo = CMD.dr.Rread()["ALAdmissionNo"].ToString();
                _Applications.Section = CMD.dr.Rread()["Section"].ToString();
                _Applications.ALResult = CMD.dr.Rread()["ALResult"].ToString();
                _Applications.CerIn = CMD.dr.Rread()["CerIn"].ToString();
                _Applications.CerYear = CMD.dr.Rread()["CerYear"].ToString();
                _Applications.CerIns = CMD.dr.Rread()["CerIns"].ToString();
                _Applications.DipIn = CMD.dr.Rread()["DipIn"].ToString();
                _Applications.DipYear = CMD.dr.Rread()["DipYear"].ToString();
                _Applications.DipIns = CMD.dr.Rread()["DipIns"].ToString();
                _Applications.DegIn = CMD.dr.Rread()["DegIn"].ToString();
                _Applications.DegYear = CMD.dr.Rread()["DegYear"].ToString();
                _Applications.DegIns = CMD.dr.Rread()["DegIns"].ToString();
                _Applications.Department = CMD.dr.Rread()["Department"].ToString();
                _Applications.Organization = CMD.dr.Rread()["Organization"].ToString();
                _Applications.Designation = CMD.dr.Rread()["Designation"].ToString();
                _Applications.Duration = CMD.dr.Rread()["Duration"].ToString();
                _Applications.Semester = CMD.dr.Rread()["Semester"].ToString();
                _Applications.Month = CMD.dr.Rread()["Month"].ToString();
                _Applications.Total = CMD.dr.Rread()["Total"].ToString();
                _Applications.RefID = CMD.dr.Rread()["RefID"].ToString();
            }
            // Closes the reader only after the loop finishes; the next Readerdata call depends on
            // CMD.dr being free.
            CMD.dr.Conreaderclose();
            return _Applications;
        }

        /// <summary>
        /// Returns the shared working list, so a caller keeping the result sees it cleared and
        /// refilled by the next GetList.
        /// </summary>
        public List<StudentApplication> GetList(string p)
        {
            // p is matched against AppNo, as in GetModelByAppNo, and may hold LIKE wildcards.
            return GetList("SELECT * FROM tblApplication WHERE AppNo LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", p) }, MainSections.NONE);
        }

        /// <summary>
        /// Builds one StudentApplication per result row, unlike the private GetModel, which keeps
        /// only the last row. For two matching rows the list ends with two entries in reader order.
        /// </summary>
        private List<StudentApplication> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // Clearing instead of allocating means the list object identity is kept, and anything
            // queued later by Save comes from these fetched rows unless SetList replaces it.
            _Applicationlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                // The column mapping here must stay in step with the one in the private GetModel;
                // both parse Date, DOB and Status the same way and throw on the same bad values.
                _Applicationlist.Add(new StudentApplication(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    Date = DateTime.Parse(CMD.dr.Rread()["Date"].ToString()),
                    AppNo = CMD.dr.Rread()["AppNo"].ToString(),
                    AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                    ProgarmCode = CMD.dr.Rread()["ProgarmCode"].ToString(),
                    SureName = CMD.dr.Rread()["SureName"].ToString(),
                    Name = CMD.dr.Rread()["Name"].ToString(),
                    DOB = DateTime.Parse(CMD.dr.Rread()["DOB"].ToString()),
                    Country = CMD.dr.Rread()["Country"].ToString(),
                    NIC = CMD.dr.Rread()["NIC"].ToString(),
                    Address = CMD.dr.Rread()["Address"].ToString(),
                    TelHome = CMD.dr.Rread()["TelHome"].ToString(),
                    TelMobile = CMD.dr.Rread()["TelMobile"].ToString(),
                    Email = CMD.dr.Rread()["Email"].ToString(),
                    Diocese = CMD.dr.Rread()["Diocese"].ToString(),
                    Marital = CMD.dr.Rread()["Marital"].ToString(),
                    Status = (Status)Enum.Parse(typeof(Status), CMD.dr.Rread()["Status"].ToString()),
                    OLYear = CMD.dr.Rread()["OLYear"].ToString(),
                    OLAdmissionNo = CMD.dr.Rread()["OLAdmissionNo"].ToString(),
                    English = CMD.dr.Rread()["English"].ToString(),
                    Maths = CMD.dr.Rread()["Maths"].ToString(),
                    Science = CMD.dr.Rread()["Science"].ToString(),
                    Language = CMD.dr.Rread()["Language"].ToString(),
                    ALYear = CMD.dr.Rread()["ALYear"].ToString(),
                    ALAdmissionNo = CMD.dr.Rread()["ALAdmissionNo"].ToString(),
                    Section = CMD.dr.Rread()["Section"].ToString(),
                    ALResult = CMD.dr.Rread()["ALResult"].ToString(),
                    CerIn = CMD.dr.Rread()["CerIn"].ToString(),
                    CerYear = CMD.dr.Rread()["CerYear"].ToString(),
                    CerIns = CMD.dr.Rread()["CerIns"].ToString(),
                    DipIn = CMD.dr.Rread()["DipIn"].ToString(),
                    DipYear = CMD.dr.Rread()["DipYear"].ToString(),
                    DipIns = CMD.dr.Rread()["DipIns"].ToString(),
                    DegIn = CMD.dr.Rread()["DegIn"].ToString(),
                    DegYear = CMD.dr.Rread()["DegYear"].ToString(),
                    DegIns = CMD.dr.Rread()["DegIns"].ToString(),
                    Department = CMD.dr.Rread()["Department"].ToString(),
                    Organization = CMD.dr.Rread()["Organization"].ToString(),
                    Designation = CMD.dr.Rread()["Designation"].ToString(),
                    Duration = CMD.dr.Rread()["Duration"].ToString(),
                    Semester = CMD.dr.Rread()["Semester"].ToString(),
                    Month = CMD.dr.Rread()["Month"].ToString(),
                    Total = CMD.dr.Rread()["Total"].ToString(),
                    RefID = CMD.dr.Rread()["RefID"].ToString()
                });
            }
            // Same close as in GetModel; it must run before another query opens the reader.
            CMD.dr.Conreaderclose();
            return _Applicationlist;
        }

        //------------------------------------------------------
        //- SetModel/SetList Functions
        //------------------------------------------------------
        public void SetModel(StudentApplication stapp)
        {
            // Replaces the reference instead of copying fields, so later Update or Delete act on
            // the caller's object. Edits the caller makes to it afterwards are seen too.
            _Application = stapp;
        }

        public void SetList(List<StudentApplication> list)
        {
            // Takes the caller's list by reference; Save will insert exactly its entries, and a
            // later GetList will clear that same list.
            _Applicationlist = list;
        }
        //------------------------------------------------------
        //- Save/Update/Delete Functions
        //------------------------------------------------------
        public void Save()
        {
            // Queues one INSERT per entry in the working list; an empty list queues nothing.
            // Nothing here checks whether a row with the same AppNo already exists.
            foreach (var stapp in _Applicationlist)
            {
                tblApplicationInsert(stapp);
            }
        }

        public void Update()
        {
            // The global update mode picks the statement. None queues a full-row update, Type1
            // queues a status-only update. Any other mode queues nothing and returns silently.
            if (MC.updatetype == ManagerType.None) tblApplicationUpdate(_Application);
            else if (MC.updatetype == ManagerType.Type1) tblApplicationUpdateStatus(_Application);
        }

        public void Delete()
        {
            // Deletes by the current model's ID; a model never loaded from the table still carries
            // whatever ID StudentApplication(1) set.
            tblApplicationDelete(_Application);
        }
        //------------------------------------------------------
        //- SQL CRUD Functions
        //------------------------------------------------------
        private void tblApplicationInsert(StudentApplication obj)
        {
            // ODBC binds "?" markers by position, not by name, so these Add calls must follow the
            // column order in the INSERT text exactly. Inserting or moving one parameter shifts
            // every later value into the wrong column.
            List<OdbcParameter> mlist = new List<OdbcParameter>();
            // Date and DOB are passed as DateTime values, leaving the type conversion to the ODBC
            // driver rather than formatting text here.
            mlist.Add(new OdbcParameter("?", obj.Date)); 
            mlist.Add(new OdbcParameter("?", obj.AppNo)); 
            mlist.Add(new OdbcParameter("?", obj.AcademicYear)); 
            mlist.Add(new OdbcParameter("?", obj.ProgarmCode)); 
            mlist.Add(new OdbcParameter("?", obj.SureName)); 
            mlist.Add(new OdbcParameter("?", obj.Name)); 
            mlist.Add(new OdbcParameter("?", obj.DOB)); 
            mlist.Add(new OdbcParameter("?", obj.Country)); 
            mlist.Add(new OdbcParameter("?", obj.NIC)); 
            mlist.Add(new OdbcParameter("?", obj.Address)); 
            mlist.Add(new OdbcParameter("?", obj.TelHome)); 
            mlist.Add(new OdbcParameter("?", obj.TelMobile)); 
            mlist.Add(new OdbcParameter("?", obj.Email)); 
            mlist.Add(new OdbcParameter("?", obj.Diocese)); 
            mlist.Add(new OdbcParameter("?", obj.Marital)); 
            // Written as the enum name so that the Enum.Parse in GetModel and GetList can read it
            // back.
            mlist.Add(new OdbcParameter("?", obj.Status.ToString())); 
            mlist.Add(new OdbcParameter("?", obj.OLYear)); 
            mlist.Add(new OdbcParameter("?", obj.OLAdmissionNo)); 
            mlist.Add(new OdbcParameter("?", obj.English)); 
            mlist.Add(new OdbcParameter("?", obj.Maths)); 
            mlist.Add(new OdbcParameter("?", obj.Science)); 
            mlist.Add(new OdbcParameter("?", obj.Language)); 
            mlist.Add(new OdbcParameter("?", obj.ALYear)); 
            mlist.Add(new OdbcParameter("?", obj.ALAdmissionNo));
            mlist.Add(new OdbcParameter("?", obj.Section));
            mlist.Add(new OdbcParameter("?", obj.ALResult));
            mlist.Add(new OdbcParameter("?", obj.CerIn)); 
            mlist.Add(new OdbcParameter("?", obj.CerYear)); 
            mlist.Add(new OdbcParameter("?", obj.CerIns)); 
            mlist.Add(new OdbcParameter("?", obj.DipIn)); 
            mlist.Add(new OdbcParameter("?", obj.DipYear)); 
            mlist.Add(new OdbcParameter("?", obj.DipIns)); 
            mlist.Add(new OdbcParameter("?", obj.DegIn)); 
            mlist.Add(new OdbcParameter("?", obj.DegYear)); 
            mlist.Add(new OdbcParameter("?", obj.DegIns)); 
            mlist.Add(new OdbcParameter("?", obj.Department)); 
            mlist.Add(new OdbcParameter("?", obj.Organization)); 
            mlist.Add(new OdbcParameter("?", obj.Designation)); 
            mlist.Add(new OdbcParameter("?", obj.Duration)); 
            mlist.Add(new OdbcParameter("?", obj.Semester)); 
            mlist.Add(new OdbcParameter("?", obj.Month)); 
            mlist.Add(new OdbcParameter("?", obj.Total)); 
            // RefID is the last of the 43 values; ID is not inserted, so its value is left to the
            // table.
            mlist.Add(new OdbcParameter("?", obj.RefID));
            // The statement is only appended to CMD.datalist with its parameters; whatever
            // consumes that list decides when and how it runs.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "INSERT INTO tblApplication(Date,AppNo,AcademicYear,ProgarmCode,SureName,Name,DOB,Country,NIC,Address,TelHome,TelMobile,Email,Diocese,Marital,Status,OLYear,OLAdmissionNo,English,Maths,Science,Language,ALYear,ALAdmissionNo,Section,ALResult,CerIn,CerYear,CerIns,DipIn,DipYear,DipIns,DegIn,DegYear,DegIns,Department,Organization,Designation,Duration,Semester,Month,Total,RefID) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                para = mlist
            });
        }

        private void tblApplicationUpdate(StudentApplication obj)
        {
            // Same 43 values in the same order as the insert, followed by ID, which binds to the
            // WHERE marker because it is added last.
            List<OdbcParameter> mlist = new List<OdbcParameter>();
            mlist.Add(new OdbcParameter("?", obj.Date)); 
            mlist.Add(new OdbcParameter("?", obj.AppNo)); 
            mlist.Add(new OdbcParameter("?", obj.AcademicYear)); 
            mlist.Add(new OdbcParameter("?", obj.ProgarmCode)); 
            mlist.Add(new OdbcParameter("?", obj.SureName)); 
            mlist.Add(new OdbcParameter("?", obj.Name)); 
            mlist.Add(new OdbcParameter("?", obj.DOB)); 
            mlist.Add(new OdbcParameter("?", obj.Country)); 
            mlist.Add(new OdbcParameter("?", obj.NIC)); 
            mlist.Add(new OdbcParameter("?", obj.Address)); 
            mlist.Add(new OdbcParameter("?", obj.TelHome)); 
            mlist.Add(new OdbcParameter("?", obj.TelMobile)); 
            mlist.Add(new OdbcParameter("?", obj.Email)); 
            mlist.Add(new OdbcParameter("?", obj.Diocese)); 
            mlist.Add(new OdbcParameter("?", obj.Marital)); 
            // Status is written by name here as well, keeping the stored text parseable by the
            // readers above.
            mlist.Add(new OdbcParameter("?", obj.Status.ToString())); 
            mlist.Add(new OdbcParameter("?", obj.OLYear)); 
            mlist.Add(new OdbcParameter("?", obj.OLAdmissionNo)); 
            mlist.Add(new OdbcParameter("?", obj.English)); 
            mlist.Add(new OdbcParameter("?", obj.Maths)); 
            mlist.Add(new OdbcParameter("?", obj.Science)); 
            mlist.Add(new OdbcParameter("?", obj.Language)); 
            mlist.Add(new OdbcParameter("?", obj.ALYear)); 
            mlist.Add(new OdbcParameter("?", obj.ALAdmissionNo));
            mlist.Add(new OdbcParameter("?", obj.Section));
            mlist.Add(new OdbcParameter("?", obj.ALResult));
            mlist.Add(new OdbcParameter("?", obj.CerIn)); 
            mlist.Add(new OdbcParameter("?", obj.CerYear)); 
            mlist.Add(new OdbcParameter("?", obj.CerIns)); 
            mlist.Add(new OdbcParameter("?", obj.DipIn)); 
            mlist.Add(new OdbcParameter("?", obj.DipYear)); 
            mlist.Add(new OdbcParameter("?", obj.DipIns)); 
            mlist.Add(new OdbcParameter("?", obj.DegIn)); 
            mlist.Add(new OdbcParameter("?", obj.DegYear)); 
            mlist.Add(new OdbcParameter("?", obj.DegIns)); 
            mlist.Add(new OdbcParameter("?", obj.Department)); 
            mlist.Add(new OdbcParameter("?", obj.Organization)); 
            mlist.Add(new OdbcParameter("?", obj.Designation)); 
            mlist.Add(new OdbcParameter("?", obj.Duration)); 
            mlist.Add(new OdbcParameter("?", obj.Semester)); 
            mlist.Add(new OdbcParameter("?", obj.Month)); 
            mlist.Add(new OdbcParameter("?", obj.Total)); 
            mlist.Add(new OdbcParameter("?", obj.RefID));
            // Must remain the final parameter: moving it earlier would bind ID to a SET column and
            // a data field to the WHERE clause.
            mlist.Add(new OdbcParameter("?", obj.ID));
            // The WHERE clause uses LIKE against the ID, matching the lookup in the public
            // GetModel; the whole row is rewritten from the model, not only changed fields.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblApplication SET Date=?, AppNo=?, AcademicYear=?, ProgarmCode=?, SureName=?, Name=?, DOB=?, Country=?, NIC=?, Address=?, TelHome=?, TelMobile=?, Email=?, Diocese=?, Marital=?, Status=?, OLYear=?, OLAdmissionNo=?, English=?, Maths=?, Science=?, Language=?, ALYear=?, ALAdmissionNo=?, Section=?, ALResult=?, CerIn=?, CerYear=?, CerIns=?, DipIn=?, DipYear=?, DipIns=?, DegIn=?, DegYear=?, DegIns=?, Department=?, Organization=?, Designation=?, Duration=?, Semester=?, Month=?, Total=?, RefID=? WHERE ID LIKE ? ",
                para = mlist
            });
        }

        private void tblApplicationUpdateStatus(StudentApplication obj)
        {
            // Two markers, two parameters: the status name first for SET, then the ID for WHERE.
            List<OdbcParameter> mlist = new List<OdbcParameter>();
            mlist.Add(new OdbcParameter("?", obj.Status.ToString()));
            mlist.Add(new OdbcParameter("?", obj.ID));
            // Leaves every other column untouched, so fields edited on the model but not on Status
            // are not saved in this mode.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblApplication SET Status=? WHERE ID LIKE ? ",
                para = mlist
            });
        }

        private void tblApplicationDelete(StudentApplication obj)
        {
            // The only parameter is the ID, bound to the single WHERE marker.
            List<OdbcParameter> mlist = new List<OdbcParameter>();
            mlist.Add(new OdbcParameter("?", obj.ID));
            // Queued like the other writes, so the row still exists until CMD.datalist is
            // processed.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblApplication WHERE ID LIKE ? ",
                para = mlist
            });
        }
    }
}
