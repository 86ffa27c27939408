/*
 * Moves staff records between an IStaff view, a Staff model and the tblStaff table. Reads go
 * through CMD.dr: a parameterised SELECT is opened, each row's columns are copied into Staff
 * objects, and the reader is closed. Writes copy the view into the _Staff field, then build an
 * INSERT, UPDATE or DELETE with positional ODBC parameters and add it to CMD.datalist rather than
 * running it here. _Staff links the steps: UpdateView reloads it from the view's ID, Save and
 * Update overwrite it from the view, and Delete uses whatever ID it holds last.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Model;
using SolneNex.Common;
using SolneNex.View;
namespace SolneNex.Controller
{
    public class StaffController
    {
        // Lock for thread-safety.
        private static readonly object padlock = new object();
        //static current shared instance
        private static StaffController _controller = null;
        // Shared instance
        public static StaffController Instance
        {
            get
            {
                // Holding the lock over both the null check and the creation means concurrent
                // first callers get one controller. That controller has no view, so UpdateView,
                // Save and Update, which read _view, are only usable on a controller built with a
                // view.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new StaffController(null);
                    return _controller;
                }
            }
        }
        /// <summary>
        /// Stays null when the constructor gets no view.
        /// </summary>
        private IStaff _view;
        /// <summary>
        /// Starts as the object Staff.Instance returns, but UpdateView replaces it with a freshly
        /// loaded Staff, so after that it is no longer that object.
        /// </summary>
        private Staff _Staff = Staff.Instance;
        /// <summary>
        /// Reused by every GetList call, so each call clears and refills the same list the previous
        /// call returned.
        /// </summary>
        private List<Staff> _Stafflist = new List<Staff>();
        /// <summary>
        /// A non-null view is stored and handed this controller through SetController, so the view
        /// can call back into it.
        /// </summary>
        public StaffController(IStaff view)
        {
            if (view != null)
            {
                _view = view;
                // Runs after _view is set, so a view that calls back during SetController already
                // finds a linked controller.
                view.SetController(this);
            }
        }
        /// <summary>
        /// Copies every field, including ID, from the given view into _Staff; Save and Update pass
        /// _view here before building their SQL.
        /// </summary>
        public void UpdateModelViewData(IStaff _v)
        {
            _Staff.ID = _v.ID;
            _Staff.Type = _v.Type;
            _Staff.RegNo = _v.RegNo;
            _Staff.Title = _v.Title;
            _Staff.Surname = _v.Surname;
            _Staff.Name = _v.StaffName;
            _Staff.Address = _v.Address;
            _Staff.Designation = _v.Designation;
            _Staff.Mobile = _v.Mobile;
            _Staff.ResidanceTel = _v.ResidanceTel;
            _Staff.Fax = _v.Fax;
            _Staff.Email = _v.Email;
            _Staff.DeviceID = _v.DeviceID;
            _Staff.Nationality = _v.Nationality;
            _Staff.DOB = _v.DOB;
            _Staff.Web = _v.Web;
            _Staff.NIC = _v.NIC;
            _Staff.Passport = _v.Passport;
            _Staff.CivilStatus = _v.CivilStatus;
            _Staff.Department = _v.Department;
            _Staff.Congregation = _v.Congregation;
            _Staff.Province = _v.Province;
            _Staff.Diocese = _v.Diocese;
            _Staff.Religion = _v.Religion;
            _Staff.Status = _v.Status;
            // Every copy from the view resets Sync to "0", so each record written by Save or
            // Update goes out with Sync "0".
            _Staff.Sync = "0";
        }
        /// <summary>
        /// Loads the row whose ID matches the view's ID and writes each field back into the view.
        /// If no row matches, the view receives the defaults of a new Staff(1).
        /// </summary>
        public void UpdateView()
        {
            _Staff = GetModel("SELECT * FROM tblStaff WHERE ID LIKE ?"
                        , new List<OdbcParameter> { new OdbcParameter("?", _view.ID) });
            _view.ID = _Staff.ID;
            _view.Type = _Staff.Type;
            _view.RegNo = _Staff.RegNo;
            _view.Title = _Staff.Title;
            _view.Surname = _Staff.Surname;
            _view.StaffName = _Staff.Name;
            _view.Address = _Staff.Address;
            _view.Designation = _Staff.Designation;
            _view.Mobile = _Staff.Mobile;
            _view.ResidanceTel = _Staff.ResidanceTel;
            _view.Fax = _Staff.Fax;
            _view.Email = _Staff.Email;
            _view.DeviceID = _Staff.DeviceID;
            _view.Nationality = _Staff.Nationality;
            _view.DOB = _Staff.DOB;
            _view.Web = _Staff.Web;
            _view.NIC = _Staff.NIC;
            _view.Passport = _Staff.Passport;
            _view.CivilStatus = _Staff.CivilStatus;
            _view.Department = _Staff.Department;
            _view.Congregation = _Staff.Congregation;
            _view.Province = _Staff.Province;
            _view.Diocese = _Staff.Diocese;
            _view.Religion = _Staff.Religion;
            _view.Status = _Staff.Status;
        }
        /// <summary>
        /// Matches the title, surname and name joined by single spaces, so the text must be in that
        /// order; for Title "Mr", Surname "Smith" and Name "John", p must be "Mr Smith John".
        /// </summary>
        public Staff GetModelByTSN(string p)
        {
            return GetModel("SELECT * FROM tblStaff WHERE Title + ' ' + Surname + ' ' + name = ?"
                                    , new List<OdbcParameter> { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Loads the staff member whose ID matches p.
        /// </summary>
        public Staff GetModel(string p)
        {
            return GetModel("SELECT * FROM tblStaff WHERE ID LIKE ?"
                                    , new List<OdbcParameter> { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// RegNo is compared with LIKE, so p may carry wildcards; when several rows match, the
        /// shared reader returns the last one.
        /// </summary>
        public Staff GetModelByRegNo(string p)
        {
            return GetModel("SELECT * FROM tblStaff WHERE RegNo LIKE ?"
                                    , new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// Opens the query on the shared reader, copies the columns of each row into one Staff and
        /// closes the reader. With no rows the new Staff(1) is returned unchanged; with several
        /// rows each overwrites the last, so the final row wins.
        /// </summary>
        private Staff GetModel(String sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            Staff model = new Staff(1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            // Rread() is called again for every column, so it has to hand back the same open
            // reader each time for the columns to come from the current row.
            while (CMD.dr.Rread().Read())
            {
                // Convert.ToInt32 throws on a null ID value, which would leave the reader open.
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                model.Type = CMD.dr.Rread()["Type"].ToString();
                model.RegNo = CMD.dr.Rread()["RegNo"].ToString();
                model.Title = CMD.dr.Rread()["Title"].ToString();
                model.Surname = CMD.dr.Rread()["Surname"].ToString();
                model.Name = CMD.dr.Rread()["Name"].ToString();
                model.Address = CMD.dr.Rread()["Address"].ToString();
                model.Designation = CMD.dr.Rread()["Designation"].ToString();
                model.Mobile = CMD.dr.Rread()["Mobile"].ToString();
                model.ResidanceTel = CMD.dr.Rread()["ResidanceTel"].ToString();
                model.Fax = CMD.dr.Rread()["Fax"].ToString();
                model.Email = CMD.dr.Rread()["Email"].ToString();
                model.DeviceID = CMD.dr.Rread()["DeviceID"].ToString();
                model.Nationality = CMD.dr.Rread()["Nationality"].ToString();
                // A null DOB reads as an empty string and keeps the default. Status must match a
                // Status member name, or Enum.Parse throws and the reader is not closed.
                if (CMD.dr.Rread()["DOB"].ToString() != "") model.DOB = DateTime.Parse(CMD.dr.Rread()["DOB"].ToString());
                model.Web = CMD.dr.Rread()["Web"].ToString();
                model.NIC = CMD.dr.Rread()["NIC"].ToString();
                model.Passport = CMD.dr.Rread()["Passport"].ToString();
                model.CivilStatus = CMD.dr.Rread()["CivilStatus"].ToString();
                model.Department = CMD.dr.Rread()["Department"].ToString();
                model.Congregation = CMD.dr.Rread()["Congregation"].ToString();
                model.Province = CMD.dr.Rread()["Province"].ToString();
                model.Diocese = CMD.dr.Rread()["Diocese"].ToString();
                model.Religion = CMD.dr.Rread()["Religion"].ToString();
                model.Status = (Status)Enum.Parse(typeof(Status), CMD.dr.Rread()["Status"].ToString());
                model.Sync = CMD.dr.Rread()["Sync"].ToString();
            }
            // Only reached when every row converts, so an exception above leaves the reader open.
            CMD.dr.Conreaderclose();
            return model;
        }
        public List<Staff> GetList()
        {
            // Passes null for the parameters because the query has no placeholders.
            return GetList("SELECT * FROM tblStaff", null, MainSections.NONE);
        }
        /// <summary>
        /// Returns the staff whose RegNo matches p, which may hold LIKE wildcards.
        /// </summary>
        public List<Staff> GetList(string p)
        {
            return GetList("SELECT * FROM tblStaff WHERE RegNo LIKE ?"
                                    , new List<OdbcParameter> { new OdbcParameter("?", p) });
        }
        /// <summary>
        /// Builds one Staff per row with the same column rules as the single-row GetModel. A null
        /// DOB becomes default(DateTime), that is DateTime.MinValue, and a Status text that names
        /// no Status member makes Enum.Parse throw before the reader is closed.
        /// </summary>
        private List<Staff> GetList(String sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            // Clearing here empties any list a caller kept from an earlier call, because the same
            // instance is returned again.
            _Stafflist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _Stafflist.Add(new Staff(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    Type = CMD.dr.Rread()["Type"].ToString(),
                    RegNo = CMD.dr.Rread()["RegNo"].ToString(),
                    Title = CMD.dr.Rread()["Title"].ToString(),
                    Surname = CMD.dr.Rread()["Surname"].ToString(),
                    Name = CMD.dr.Rread()["Name"].ToString(),
                    Address = CMD.dr.Rread()["Address"].ToString(),
                    Designation = CMD.dr.Rread()["Designation"].ToString(),
                    Mobile = CMD.dr.Rread()["Mobile"].ToString(),
                    ResidanceTel = CMD.dr.Rread()["ResidanceTel"].ToString(),
                    Fax = CMD.dr.Rread()["Fax"].ToString(),
                    Email = CMD.dr.Rread()["Email"].ToString(),
                    DeviceID = CMD.dr.Rread()["DeviceID"].ToString(),
                    Nationality = CMD.dr.Rread()["Nationality"].ToString(),
                    DOB = CMD.dr.Rread()["DOB"].ToString() == "" ? default(DateTime) : DateTime.Parse(CMD.dr.Rread()["DOB"].ToString()),
                    Web = CMD.dr.Rread()["Web"].ToString(),
                    NIC = CMD.dr.Rread()["NIC"].ToString(),
                    Passport = CMD.dr.Rread()["Passport"].ToString(),
                    CivilStatus = CMD.dr.Rread()["CivilStatus"].ToString(),
                    Department = CMD.dr.Rread()["Department"].ToString(),
                    Congregation = CMD.dr.Rread()["Congregation"].ToString(),
                    Province = CMD.dr.Rread()["Province"].ToString(),
                    Diocese = CMD.dr.Rread()["Diocese"].ToString(),
                    Religion = CMD.dr.Rread()["Religion"].ToString(),
                    Status = (Status)Enum.Parse(typeof(Status), CMD.dr.Rread()["Status"].ToString()),
                    Sync = CMD.dr.Rread()["Sync"].ToString(),
                }
                                    );
            }
            CMD.dr.Conreaderclose();
            // The returned list is the controller's own field, so a caller that needs it past the
            // next GetList call must copy it.
            return _Stafflist;
        }
        /// <summary>
        /// The view is copied into _Staff first, so the INSERT carries what the view shows, with
        /// Sync set to "0".
        /// </summary>
        public void Save()
        {
            UpdateModelViewData(_view);
            tblStaffInsert(_Staff);
        }
        /// <summary>
        /// The UPDATE's WHERE uses the ID copied from the view, so the view must hold the ID of an
        /// existing row.
        /// </summary>
        public void Update()
        {
            UpdateModelViewData(_view);
            tblStaffUpdate(_Staff);
        }
        /// <summary>
        /// Uses _Staff as it stands without reading the view, so the ID removed is the one last
        /// loaded by UpdateView or copied by Save or Update.
        /// </summary>
        public void Delete()
        {
            tblStaffDelete(_Staff);
        }
        /// <summary>
        /// ODBC "?" placeholders bind by position, so these 25 Add calls must stay in the same
        /// order as the column list in the INSERT. ID is in neither list.
        /// </summary>
        private void tblStaffInsert(Staff obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.Title));
            paral.Add(new OdbcParameter("?", obj.Surname));
            paral.Add(new OdbcParameter("?", obj.Name));
            paral.Add(new OdbcParameter("?", obj.Address));
            paral.Add(new OdbcParameter("?", obj.Designation));
            paral.Add(new OdbcParameter("?", obj.Mobile));
            paral.Add(new OdbcParameter("?", obj.ResidanceTel));
            paral.Add(new OdbcParameter("?", obj.Fax));
            paral.Add(new OdbcParameter("?", obj.Email));
            paral.Add(new OdbcParameter("?", obj.DeviceID));
            paral.Add(new OdbcParameter("?", obj.Nationality));
            paral.Add(new OdbcParameter("?", obj.DOB));
            paral.Add(new OdbcParameter("?", obj.Web));
            paral.Add(new OdbcParameter("?", obj.NIC));
            paral.Add(new OdbcParameter("?", obj.Passport));
            paral.Add(new OdbcParameter("?", obj.CivilStatus));
            paral.Add(new OdbcParameter("?", obj.Department));
            paral.Add(new OdbcParameter("?", obj.Congregation));
            paral.Add(new OdbcParameter("?", obj.Province));
            paral.Add(new OdbcParameter("?", obj.Diocese));
            paral.Add(new OdbcParameter("?", obj.Religion));
            // Status is stored as its member name, which is the text Enum.Parse expects when
            // GetModel and GetList read it back.
            paral.Add(new OdbcParameter("?", obj.Status.ToString()));
            paral.Add(new OdbcParameter("?", obj.Sync));
            // The statement is only added to CMD.datalist here, not executed.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblStaff(Type,RegNo,Title,Surname,Name,Address,Designation,Mobile,ResidanceTel,Fax,Email,DeviceID,Nationality,DOB,Web,NIC,Passport,CivilStatus,Department,Congregation,Province,Diocese,Religion,Status,Sync) VALUES(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", para = paral });
        }
        /// <summary>
        /// Binds the 25 SET values in the order of the SET list, then ID as the 26th for the WHERE
        /// clause; moving any Add shifts every later value into the wrong column.
        /// </summary>
        private void tblStaffUpdate(Staff obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Type));
            paral.Add(new OdbcParameter("?", obj.RegNo));
            paral.Add(new OdbcParameter("?", obj.Title));
            paral.Add(new OdbcParameter("?", obj.Surname));
            paral.Add(new OdbcParameter("?", obj.Name));
            paral.Add(new OdbcParameter("?", obj.Address));
            paral.Add(new OdbcParameter("?", obj.Designation));
            paral.Add(new OdbcParameter("?", obj.Mobile));
            paral.Add(new OdbcParameter("?", obj.ResidanceTel));
            paral.Add(new OdbcParameter("?", obj.Fax));
            paral.Add(new OdbcParameter("?", obj.Email));
            paral.Add(new OdbcParameter("?", obj.DeviceID));
            paral.Add(new OdbcParameter("?", obj.Nationality));
            paral.Add(new OdbcParameter("?", obj.DOB));
            paral.Add(new OdbcParameter("?", obj.Web));
            paral.Add(new OdbcParameter("?", obj.NIC));
            paral.Add(new OdbcParameter("?", obj.Passport));
            paral.Add(new OdbcParameter("?", obj.CivilStatus));
            paral.Add(new OdbcParameter("?", obj.Department));
            paral.Add(new OdbcParameter("?", obj.Congregation));
            paral.Add(new OdbcParameter("?", obj.Province));
            paral.Add(new OdbcParameter("?", obj.Diocese));
            paral.Add(new OdbcParameter("?", obj.Religion));
            paral.Add(new OdbcParameter("?", obj.Status.ToString()));
            paral.Add(new OdbcParameter("?", obj.Sync));
            // Must stay last because the WHERE placeholder comes after all 25 SET placeholders.
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblStaff SET Type=?, RegNo=?, Title=?, Surname=?, Name=?, Address=?, Designation=?, Mobile=?, ResidanceTel=?, Fax=?, Email=?, DeviceID=?, Nationality=?, DOB=?, Web=?, NIC=?, Passport=?, CivilStatus=?, Department=?, Congregation=?, Province=?, Diocese=?, Religion=?, Status=?, Sync=? WHERE ID LIKE ? ", para = paral });
        }
        /// <summary>
        /// Only the ID is bound, so the other fields of obj do not affect which row the DELETE
        /// matches.
        /// </summary>
        private void tblStaffDelete(Staff obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblStaff WHERE ID LIKE ? ", para = paral });
        }
    }
}
