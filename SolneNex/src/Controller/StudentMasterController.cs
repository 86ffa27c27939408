/*
 * Reads and writes rows of tblStudentMaster through ODBC with positional ? parameters. Reads go
 * through CMD.dr: GetModel and GetModelByRegNo fill one new StudentMaster from a lookup, and
 * GetList builds a list from every row. Writes are only added to CMD.datalist as SQL text plus
 * parameters; Save, Update and Delete choose the statement. SetModel must run before Save or the
 * plain Update so the held StudentMaster carries the application's data, and SetList must run
 * before an Update in the Type3 mode, which marks the listed IDs with Sync '1'.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;
using SolneNex.Model;

namespace SolneNex.Controller
{
    /// <summary>
    /// Holds a pending row and a list as per-object state, so SetList on one controller object and
    /// Update on another leaves the second's list untouched.
    /// </summary>
    public class StudentMasterController
    {
        /// <summary>
        /// Guards the lazy creation in Instance so two threads reading it at once still end up with
        /// a single controller.
        /// </summary>
        private static readonly Object padlock = new Object();
        /// <summary>
        /// Stays null until the first read of Instance, which then creates it with no view.
        /// </summary>
        private static StudentMasterController _controller = null;
        private SolneNex.View.IStudentMaster _view;
        /// <summary>
        /// The row that SetModel fills and that Save, the plain Update and Delete read; it is taken
        /// from StudentMaster.Instance when the controller is built, not created per call.
        /// </summary>
        private SolneNex.Model.StudentMaster _StudentMaster = SolneNex.Model.StudentMaster.Instance;
        /// <summary>
        /// Shared by GetList and SetList, and each clears it first; GetList hands this same list to
        /// its caller, so a later GetList or SetList empties and refills the list the caller holds.
        /// </summary>
        private List<SolneNex.Model.StudentMaster> _StudentMasterlist = new List<SolneNex.Model.StudentMaster>();
        public StudentMasterController(SolneNex.View.IStudentMaster view)
        {
            // A null view, as Instance passes, skips the handshake so SetController is not called;
            // otherwise the view is stored and told which controller drives it.
            if (view != null)
            {
                this._view = view;
                view.SetController(this);
            }
        }

        public static StudentMasterController Instance
        {
            get
            {
                // The whole check-and-create runs under the lock, so every read of Instance takes
                // the lock, even after the controller exists.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new StudentMasterController(null);

                    return _controller;
                }
            }
        }

        /// <summary>
        /// Looks up by ID using the text p; for example GetModel("5") binds "5" to the ? and
        /// returns the row whose ID is 5. With no matching row, the returned object keeps whatever
        /// values the StudentMaster(1) constructor gives it.
        /// </summary>
        public SolneNex.Model.StudentMaster GetModel(string p)
        {
            // LIKE with a value that holds no % or _ matches only the same value, so for plain IDs
            // this behaves as an equality lookup.
            return GetModel("SELECT * FROM tblStudentMaster WHERE ID LIKE ?",
                            new List<OdbcParameter>() { new OdbcParameter("?", p) },
                            MainSections.NONE);
        }
        /// <summary>
        /// Same lookup keyed on RegNo; any % or _ characters in p act as LIKE wildcards.
        /// </summary>
        public SolneNex.Model.StudentMaster GetModelByRegNo(string p)
        {
            return GetModel("SELECT * FROM tblStudentMaster WHERE RegNo LIKE ?",
                            new List<OdbcParameter>() { new OdbcParameter("?", p) },
                            MainSections.NONE);
        }
        /// <summary>
        /// Builds a fresh StudentMaster on each call rather than filling _StudentMaster, so a read
        /// does not disturb the row pending Save, Update or Delete.
        /// </summary>
        private SolneNex.Model.StudentMaster GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            SolneNex.Model.StudentMaster rs = new Model.StudentMaster(1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Every row read writes into the same rs, so when the query matches more than one row
            // the returned object holds the values of the last row read.
            while (CMD.dr.Rread().Read())
            {
                // A NULL ID throws InvalidCastException here, because Convert.ToInt32 gets DBNull
                // rather than a number.
                rs.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                // A NULL date reads as an empty string and keeps the default. Parsing follows the
                // current culture's date format.
                if (CMD.dr.Rread()["RegDate"].ToString() != "") rs.RegDate = DateTime.Parse(CMD.dr.Rread()["RegDate"].ToString());
                // The text columns take ToString of the field, so a NULL comes back as an empty
                // string, not as null.
                rs.AppNo = CMD.dr.Rread()["AppNo"].ToString();
                rs.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                rs.AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString();
                rs.ProgarmCode = CMD.dr.Rread()["ProgarmCode"].ToString();
                rs.SureName = CMD.dr.Rread()["SureName"].ToString();
                rs.Name = CMD.dr.Rread()["Name"].ToString();
                if (CMD.dr.Rread()["DOB"].ToString() != "") rs.DOB = DateTime.Parse(CMD.dr.Rread()["DOB"].ToString());
                rs.Country = CMD.dr.Rread()["Country"].ToString();
                rs.NIC = CMD.dr.Rread()["NIC"].ToString();
                rs.Address = CMD.dr.Rread()["Address"].ToString();
                rs.TelHome = CMD.dr.Rread()["TelHome"].ToString();
                rs.TelMobile = CMD.dr.Rread()["TelMobile"].ToString();
                rs.Email = CMD.dr.Rread()["Email"].ToString();
                rs.Diocese = CMD.dr.Rread()["Diocese"].ToString();
                rs.Marital = CMD.dr.Rread()["Marital"].ToString();
                rs.OLYear = CMD.dr.Rread()["OLYear"].ToString();
                rs.OLAdmissionNo = CMD.dr.Rread()["OLAdmissionNo"].ToString();
                rs.English = CMD.dr.Rread()["English"].ToString();
                rs.Maths = CMD.dr.Rread()["Maths"].ToString();
                rs.Science = CMD.dr.Rread()["Science"].ToString();
                rs.Language = CMD.dr.Rread()["Language"].ToString();
                rs.ALYear = CMD.dr.Rread()["ALYear"].ToString();
                rs.ALAdmissionNo = CMD.dr.Rread()["ALAdmissionNo"].ToString();
                rs.Section = CMD.dr.Rread()["Section"].ToString();
                rs.ALResult = CMD.dr.Rread()["ALResult"].ToString();
                rs.CerIn = CMD.dr.Rread()["CerIn"].ToString();
                rs.CerYear = CMD.dr.Rread()["CerYear"].ToString();
                rs.CerIns = CMD.dr.Rread()["CerIns"].ToString();
                rs.DipIn = CMD.dr.Rread()["DipIn"].ToString();
                rs.DipYear = CMD.dr.Rread()["DipYear"].ToString();
                rs.DipIns = CMD.dr.Rread()["DipIns"].ToString();
                rs.DegIn = CMD.dr.Rread()["DegIn"].ToString();
                rs.DegYear = CMD.dr.Rread()["DegYear"].ToString();
                rs.DegIns = CMD.dr.Rread()["DegIns"].ToString();
                rs.Department = CMD.dr.Rread()["Department"].ToString();
                rs.Organization = CMD.dr.Rread()["Organization"].ToString();
                rs.Designation = CMD.dr.Rread()["Designation"].ToString();
                rs.Duration = CMD.dr.Rread()["Duration"].ToString();
                rs.Semester = CMD.dr.Rread()["Semester"].ToString();
                rs.Month = CMD.dr.Rread()["Month"].ToString();
                rs.Total = CMD.dr.Rread()["Total"].ToString();
                rs.RefID = CMD.dr.Rread()["RefID"].ToString();
                // An empty Status keeps the default. Any other value must be a PersonStatus name or
                // number, or Enum.Parse throws and the reader is not closed on the next step.
                if (CMD.dr.Rread()["Status"].ToString() != "") rs.Status = (PersonStatus)Enum.Parse(typeof(PersonStatus), CMD.dr.Rread()["Status"].ToString());
            }

            // Reached only when no step in the loop threw; the object is returned even when no row
            // matched.
            CMD.dr.Conreaderclose();
            return rs;
        }

        /// <summary>
        /// Reads every row with no filter, passing null as the parameter list.
        /// </summary>
        public List<SolneNex.Model.StudentMaster> GetList()
        {
            return GetList("SELECT * FROM tblStudentMaster",
                            null,
                            MainSections.NONE);
        }
        private List<SolneNex.Model.StudentMaster> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // Clearing first keeps rows from an earlier GetList or SetList out of the result.
            _StudentMasterlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                // Maps the same columns as GetModel, but as conditional expressions: an empty
                // RegDate or DOB becomes default(DateTime), which is DateTime.MinValue, and an
                // empty Status becomes the PersonStatus value whose number is zero. A NULL ID, or
                // a Status text that is no PersonStatus name or number, throws as in GetModel.
                _StudentMasterlist.Add(new SolneNex.Model.StudentMaster(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    RegDate = CMD.dr.Rread()["RegDate"].ToString() == "" ? default(DateTime) : DateTime.Parse(CMD.dr.Rread()["RegDate"].ToString()),
                    AppNo = CMD.dr.Rread()["AppNo"].ToString(),
                    RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                    AcademicYear = CMD.dr.Rread()["AcademicYear"].ToString(),
                    ProgarmCode = CMD.dr.Rread()["ProgarmCode"].ToString(),
                    SureName = CMD.dr.Rread()["SureName"].ToString(),
                    Name = CMD.dr.Rread()["Name"].ToString(),
                    DOB = CMD.dr.Rread()["DOB"].ToString() == "" ? default(DateTime) : DateTime.Parse(CMD.dr.Rread()["DOB"].ToString()),
                    Country = CMD.dr.Rread()["Country"].ToString(),
                    NIC = CMD.dr.Rread()["NIC"].ToString(),
                    Address = CMD.dr.Rread()["Address"].ToString(),
                    TelHome = CMD.dr.Rread()["TelHome"].ToString(),
                    TelMobile = CMD.dr.Rread()["TelMobile"].ToString(),
                    Email = CMD.dr.Rread()["Email"].ToString(),
                    Diocese = CMD.dr.Rread()["Diocese"].ToString(),
                    Marital = CMD.dr.Rread()["Marital"].ToString(),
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
                    RefID = CMD.dr.Rread()["RefID"].ToString(),
                    Status = CMD.dr.Rread()["Status"].ToString() == "" ? default(PersonStatus) : (PersonStatus)Enum.Parse(typeof(PersonStatus), CMD.dr.Rread()["Status"].ToString())
                });
            }

            CMD.dr.Conreaderclose();
            // Returns the field itself, not a copy, so the caller's list changes with the next
            // GetList or SetList.
            return _StudentMasterlist;
        }


        /// <summary>
        /// Copies every column from the application onto the held _StudentMaster, ID included,
        /// though the insert statement does not write ID. RegDate is stamped with the local
        /// DateTime.Now at the moment of the call, RegNo and Status come from the arguments, and
        /// Sync starts at "0"; only the Type3 path of Update sets it to '1'.
        /// </summary>
        public void SetModel(StudentApplication stapp, string regno, PersonStatus st)
        {
            _StudentMaster.ID = stapp.ID;
            _StudentMaster.RegDate = DateTime.Now;
            _StudentMaster.AppNo = stapp.AppNo;
            _StudentMaster.RegNo = regno;
            _StudentMaster.AcademicYear = stapp.AcademicYear;
            _StudentMaster.ProgarmCode = stapp.ProgarmCode;
            _StudentMaster.SureName = stapp.SureName;
            _StudentMaster.Name = stapp.Name;
            _StudentMaster.DOB = stapp.DOB;
            _StudentMaster.Country = stapp.Country;
            _StudentMaster.NIC = stapp.NIC;
            _StudentMaster.Address = stapp.Address;
            _StudentMaster.TelHome = stapp.TelHome;
            _StudentMaster.TelMobile = stapp.TelMobile;
            _StudentMaster.Email = stapp.Email;
            _StudentMaster.Diocese = stapp.Diocese;
            _StudentMaster.Marital = stapp.Marital;
            _StudentMaster.OLYear = stapp.OLYear;
            _StudentMaster.OLAdmissionNo = stapp.OLAdmissionNo;
            _StudentMaster.English = stapp.English;
            _StudentMaster.Maths = stapp.Maths;
            _StudentMaster.Science = stapp.Science;
            _StudentMaster.Language = stapp.Language;
            _StudentMaster.ALYear = stapp.ALYear;
            _StudentMaster.ALAdmissionNo = stapp.ALAdmissionNo;
            _StudentMaster.Section = stapp.Section;
            _StudentMaster.ALResult = stapp.ALResult;
            _StudentMaster.CerIn = stapp.CerIn;
            _StudentMaster.CerYear = stapp.CerYear;
            _StudentMaster.CerIns = stapp.CerIns;
            _StudentMaster.DipIn = stapp.DipIn;
            _StudentMaster.DipYear = stapp.DipYear;
            _StudentMaster.DipIns = stapp.DipIns;
            _StudentMaster.DegIn = stapp.DegIn;
            _StudentMaster.DegYear = stapp.DegYear;
            _StudentMaster.DegIns = stapp.DegIns;
            _StudentMaster.Department = stapp.Department;
            _StudentMaster.Organization = stapp.Organization;
            _StudentMaster.Designation = stapp.Designation;
            _StudentMaster.Duration = stapp.Duration;
            _StudentMaster.Semester = stapp.Semester;
            _StudentMaster.Month = stapp.Month;
            _StudentMaster.Total = stapp.Total;
            _StudentMaster.RefID = stapp.RefID;
            _StudentMaster.Status = st;

            _StudentMaster.Sync = "0";
        }

        public void GenRegNo()
        {
        }

        /// <summary>
        /// Takes only the ID from each dictionary and ignores any other keys. A dictionary without
        /// an "ID" key throws KeyNotFoundException, a null value converts to 0, and text such as
        /// "12" converts to 12. The list is cleared first, so an empty input leaves nothing for
        /// Update to mark.
        /// </summary>
        public StudentMasterController SetList(List<Dictionary<string, object>> obj)
        {
            _StudentMasterlist.Clear();

            foreach (Dictionary<string, object> a in obj)
            {
                _StudentMasterlist.Add(new SolneNex.Model.StudentMaster(1)
                {
                    ID = Convert.ToInt32(a["ID"]),
                });
            }
            // Returns this controller, so a chained Update marks the rows listed here.
            return this;
        }

        /// <summary>
        /// Adds the insert for whatever SetModel last wrote into _StudentMaster.
        /// </summary>
        public void Save()
        {
            tblStudentMasterInsert(_StudentMaster);
        }
        /// <summary>
        /// Chooses the statement by MC.updatetype: with ManagerType.None it rewrites the held row's
        /// columns matched by AppNo; with ManagerType.Type3 it adds one Sync '1' update per entry
        /// in the list from SetList. Any other value adds nothing.
        /// </summary>
        public void Update()
        {
            if (MC.updatetype == ManagerType.None)
            {
                tblStudentMasterUpdate(_StudentMaster);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                // An empty list adds no statements.
                foreach (SolneNex.Model.StudentMaster a in _StudentMasterlist)
                {
                    tblStudentMasterUpdateSync(a);
                }
            }
        }
        /// <summary>
        /// Removes by the held row's ID, so _StudentMaster must carry the ID of the row to delete.
        /// </summary>
        public void Delete()
        {
            tblStudentMasterDelete(_StudentMaster);
        }

        /// <summary>
        /// ODBC binds ? placeholders by position, not by the name given to each parameter, so the
        /// 45 parameters here must stay in the same order as the 45 columns listed in the INSERT.
        /// ID is not among them.
        /// </summary>
        private void tblStudentMasterInsert(SolneNex.Model.StudentMaster obj)
        {
            List<OdbcParameter> Parameter = new List<OdbcParameter>();
            Parameter.Add(new OdbcParameter("?", obj.RegDate));
            Parameter.Add(new OdbcParameter("?", obj.AppNo));
            Parameter.Add(new OdbcParameter("?", obj.RegNo));
            Parameter.Add(new OdbcParameter("?", obj.AcademicYear));
            Parameter.Add(new OdbcParameter("?", obj.ProgarmCode));
            Parameter.Add(new OdbcParameter("?", obj.SureName));
            Parameter.Add(new OdbcParameter("?", obj.Name));
            Parameter.Add(new OdbcParameter("?", obj.DOB));
            Parameter.Add(new OdbcParameter("?", obj.Country));
            Parameter.Add(new OdbcParameter("?", obj.NIC));
            Parameter.Add(new OdbcParameter("?", obj.Address));
            Parameter.Add(new OdbcParameter("?", obj.TelHome));
            Parameter.Add(new OdbcParameter("?", obj.TelMobile));
            Parameter.Add(new OdbcParameter("?", obj.Email));
            Parameter.Add(new OdbcParameter("?", obj.Diocese));
            Parameter.Add(new OdbcParameter("?", obj.Marital));
            Parameter.Add(new OdbcParameter("?", obj.OLYear));
            Parameter.Add(new OdbcParameter("?", obj.OLAdmissionNo));
            Parameter.Add(new OdbcParameter("?", obj.English));
            Parameter.Add(new OdbcParameter("?", obj.Maths));
            Parameter.Add(new OdbcParameter("?", obj.Science));
            Parameter.Add(new OdbcParameter("?", obj.Language));
            Parameter.Add(new OdbcParameter("?", obj.ALYear));
            Parameter.Add(new OdbcParameter("?", obj.ALAdmissionNo));
            Parameter.Add(new OdbcParameter("?", obj.Section));
            Parameter.Add(new OdbcParameter("?", obj.ALResult));
            Parameter.Add(new OdbcParameter("?", obj.CerIn));
            Parameter.Add(new OdbcParameter("?", obj.CerYear));
            Parameter.Add(new OdbcParameter("?", obj.CerIns));
            Parameter.Add(new OdbcParameter("?", obj.DipIn));
            Parameter.Add(new OdbcParameter("?", obj.DipYear));
            Parameter.Add(new OdbcParameter("?", obj.DipIns));
            Parameter.Add(new OdbcParameter("?", obj.DegIn));
            Parameter.Add(new OdbcParameter("?", obj.DegYear));
            Parameter.Add(new OdbcParameter("?", obj.DegIns));
            Parameter.Add(new OdbcParameter("?", obj.Department));
            Parameter.Add(new OdbcParameter("?", obj.Organization));
            Parameter.Add(new OdbcParameter("?", obj.Designation));
            Parameter.Add(new OdbcParameter("?", obj.Duration));
            Parameter.Add(new OdbcParameter("?", obj.Semester));
            Parameter.Add(new OdbcParameter("?", obj.Month));
            Parameter.Add(new OdbcParameter("?", obj.Total));
            Parameter.Add(new OdbcParameter("?", obj.RefID));
            Parameter.Add(new OdbcParameter("?", obj.Status));
            Parameter.Add(new OdbcParameter("?", obj.Sync));


            // Only adds the statement and its parameters to CMD.datalist; nothing is sent to the
            // database in this method.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "INSERT INTO tblStudentMaster" +
                        "(RegDate,AppNo,RegNo,AcademicYear,ProgarmCode,SureName,Name,DOB,Country,NIC,Address,TelHome,TelMobile,Email,Diocese," +
                        "Marital,OLYear,OLAdmissionNo,English,Maths,Science,Language,ALYear,ALAdmissionNo,Section,ALResult,CerIn,CerYear,CerIns,DipIn,DipYear,DipIns,DegIn,DegYear,DegIns," +
                        "Department,Organization,Designation,Duration,Semester,Month,Total,RefID,Status,Sync) VALUES" +
                        "(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                para = Parameter
            });
        }
        /// <summary>
        /// Sets 41 columns and then binds AppNo as the 42nd parameter for the WHERE clause, so
        /// AppNo must stay last in this list. RegDate, AppNo, RegNo and Status are left unchanged
        /// by this statement, and every row whose AppNo matches is updated.
        /// </summary>
        private void tblStudentMasterUpdate(SolneNex.Model.StudentMaster obj)
        {
            List<OdbcParameter> Parameter = new List<OdbcParameter>();
            Parameter.Add(new OdbcParameter("?", obj.AcademicYear));
            Parameter.Add(new OdbcParameter("?", obj.ProgarmCode));
            Parameter.Add(new OdbcParameter("?", obj.SureName));
            Parameter.Add(new OdbcParameter("?", obj.Name));
            Parameter.Add(new OdbcParameter("?", obj.DOB));
            Parameter.Add(new OdbcParameter("?", obj.Country));
            Parameter.Add(new OdbcParameter("?", obj.NIC));
            Parameter.Add(new OdbcParameter("?", obj.Address));
            Parameter.Add(new OdbcParameter("?", obj.TelHome));
            Parameter.Add(new OdbcParameter("?", obj.TelMobile));
            Parameter.Add(new OdbcParameter("?", obj.Email));
            Parameter.Add(new OdbcParameter("?", obj.Diocese));
            Parameter.Add(new OdbcParameter("?", obj.Marital));
            Parameter.Add(new OdbcParameter("?", obj.OLYear));
            Parameter.Add(new OdbcParameter("?", obj.OLAdmissionNo));
            Parameter.Add(new OdbcParameter("?", obj.English));
            Parameter.Add(new OdbcParameter("?", obj.Maths));
            Parameter.Add(new OdbcParameter("?", obj.Science));
            Parameter.Add(new OdbcParameter("?", obj.Language));
            Parameter.Add(new OdbcParameter("?", obj.ALYear));
            Parameter.Add(new OdbcParameter("?", obj.ALAdmissionNo));
            Parameter.Add(new OdbcParameter("?", obj.Section));
            Parameter.Add(new OdbcParameter("?", obj.ALResult));
            Parameter.Add(new OdbcParameter("?", obj.CerIn));
            Parameter.Add(new OdbcParameter("?", obj.CerYear));
            Parameter.Add(new OdbcParameter("?", obj.CerIns));
            Parameter.Add(new OdbcParameter("?", obj.DipIn));
            Parameter.Add(new OdbcParameter("?", obj.DipYear));
            Parameter.Add(new OdbcParameter("?", obj.DipIns));
            Parameter.Add(new OdbcParameter("?", obj.DegIn));
            Parameter.Add(new OdbcParameter("?", obj.DegYear));
            Parameter.Add(new OdbcParameter("?", obj.DegIns));
            Parameter.Add(new OdbcParameter("?", obj.Department));
            Parameter.Add(new OdbcParameter("?", obj.Organization));
            Parameter.Add(new OdbcParameter("?", obj.Designation));
            Parameter.Add(new OdbcParameter("?", obj.Duration));
            Parameter.Add(new OdbcParameter("?", obj.Semester));
            Parameter.Add(new OdbcParameter("?", obj.Month));
            Parameter.Add(new OdbcParameter("?", obj.Total));
            Parameter.Add(new OdbcParameter("?", obj.RefID));
            Parameter.Add(new OdbcParameter("?", obj.Sync));
            Parameter.Add(new OdbcParameter("?", obj.AppNo));

            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblStudentMaster SET AcademicYear=?, ProgarmCode=?, SureName=?, Name=?, DOB=?, Country=?, NIC=?, Address=?, TelHome=?, TelMobile=?, Email=?, Diocese=?, Marital=?, OLYear=?, OLAdmissionNo=?, English=?, Maths=?, Science=?, Language=?, ALYear=?, ALAdmissionNo=?, Section=?, ALResult=?, CerIn=?, CerYear=?, CerIns=?, DipIn=?, DipYear=?, DipIns=?, DegIn=?, DegYear=?, DegIns=?, Department=?, Organization=?, Designation=?, Duration=?, Semester=?, Month=?, Total=?, RefID=?, Sync=? WHERE AppNo LIKE ? ",
                para = Parameter
            });
        }
        /// <summary>
        /// Only the ID is bound; Sync is written as the literal '1' in the SQL, not as a parameter.
        /// </summary>
        private void tblStudentMasterUpdateSync(SolneNex.Model.StudentMaster obj)
        {
            List<OdbcParameter> Parameter = new List<OdbcParameter>();
            Parameter.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblStudentMaster SET Sync='1' WHERE ID LIKE ? ",
                para = Parameter
            });
        }
        /// <summary>
        /// The int ID is bound to a LIKE comparison, and every row it matches is deleted.
        /// </summary>
        private void tblStudentMasterDelete(SolneNex.Model.StudentMaster obj)
        {
            List<OdbcParameter> Parameter = new List<OdbcParameter>();
            Parameter.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblStudentMaster WHERE ID LIKE ? ",
                para = Parameter
            });
        }
    }
}
