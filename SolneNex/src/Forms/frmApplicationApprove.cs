/*
 * Lists applications joined with their extra-info rows in a grid, filtered by a status radio
 * button and a free-text search, and lets the user approve or reject the selected rows. Every
 * listing goes through LGApplication, which hands the query and grid to CMD.fg.FillGrid and then
 * renames known column headers; Load, search, approve and reject all end up there. Approving
 * copies each application and its extra info into registration tables, adds a web user and sets
 * Status to APPROVED, with the hidden txtRegNo carrying the registration number between those
 * steps. Rejecting only sets Status, and a double-click opens the selected application in
 * MC.appform with its save button hidden.
 */
using System;
using System.Windows.Forms;

namespace SolneNex.Forms
{
    public partial class frmApplicationApprove : Form
    {
        /// <summary>
        /// InitializeComponent creates the controls and attaches each event handler in this class,
        /// including Load, so nothing below runs without it.
        /// </summary>
        public frmApplicationApprove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Turns null into an empty string, doubles each backslash and doubles each single quote
        /// before text is placed inside a quoted SQL literal, e.g. O'Brien becomes O''Brien and a\b
        /// becomes a\\b; % and _ are left as they are.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Lets other forms refresh this list with whichever status radio button is currently
        /// checked, by running the same handler as the Load button.
        /// </summary>
        public void LoadCom()
        {
            btnLoad.PerformClick();
        }
        /// <summary>
        /// Header renames run after the grid is filled, so every name below must be a column
        /// returned by the query; the name indexer returns null for an unknown column, and setting
        /// HeaderText on it throws NullReferenceException.
        /// </summary>
        public void LGApplication(string sql)
        {
            CMD.fg.FillGrid(sql, dataGridApplication);
            dataGridApplication.Columns["AppNo"].HeaderText = "Application Number";
            dataGridApplication.Columns["AcdYear"].HeaderText = "Academic Year";
            dataGridApplication.Columns["SName"].HeaderText = "Surname";
            dataGridApplication.Columns["TelHome"].HeaderText = "Home Tel.No.";
            dataGridApplication.Columns["TelMobile"].HeaderText = "Mobile No";
            dataGridApplication.Columns["OLYear"].HeaderText = "O/L Year";
            dataGridApplication.Columns["OLAdmitionNo"].HeaderText = "O/L Admission No.";
            dataGridApplication.Columns["ALYear"].HeaderText = "A/LYear";          
            dataGridApplication.Columns["ALAdmitionNo"].HeaderText = "A/L Admission No.";
            dataGridApplication.Columns["ALRslt"].HeaderText = "A/L Result";
            dataGridApplication.Columns["CerIn"].HeaderText = "Certificate Course In";
            dataGridApplication.Columns["CerYear"].HeaderText = "Year";
            dataGridApplication.Columns["CerInst"].HeaderText = "Institute";
            dataGridApplication.Columns["DipIn"].HeaderText = "Diploma Course In";
            dataGridApplication.Columns["DipYear"].HeaderText = "Year";
            dataGridApplication.Columns["DipInst"].HeaderText = "Institute";
            dataGridApplication.Columns["DegIn"].HeaderText = "Degree Course In";
            dataGridApplication.Columns["DegYear"].HeaderText = "Year";
            dataGridApplication.Columns["DegInst"].HeaderText = "Institute";
        }
        /// <summary>
        /// Only picks the default filter; the grid stays empty until Load is clicked, LoadCom is
        /// called or the search text changes.
        /// </summary>
        private void frmApplicationApprove_Load(object sender, EventArgs e)
        {
            rdoAll.Checked = true;
        }
        /// <summary>
        /// LIKE without wildcards matches the whole status string, so each branch acts as an
        /// equality filter; the radio buttons share one group box, so at most one branch runs, and
        /// none runs if nothing is checked.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            if (rdoAll.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo");
            else if (rdoNew.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'NEW'");
            else if (rdoApproved.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'APPROVED'");
            else if (rdoRejected.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'REJECTED'");

        }

        /// <summary>
        /// Approves each selected row in turn. It confirms, checks for a duplicate, copies the
        /// application into registration records, creates the web login and marks the application
        /// APPROVED; the list reloads after the last row.
        /// </summary>
        private void btnApprove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridApplication.SelectedRows)
            {
                // The comparison is exact, so only the text APPROVED is stopped here; NEW and
                // REJECTED rows both go on to confirmation.
                if (item.Cells["Status"].Value.ToString() == "APPROVED")
                { MC.CMM.UMessageBox("Application Already Approved", 2); }
                else
                {
                    if(MC.CMM.UMessageBoxC("Comfirm to Register Application No : " + item.Cells["AppNo"].Value.ToString()))
                    {
                        // Cleared first so the hidden box is empty if the duplicate check below
                        // stops this row.
                        txtRegNo.Text = "";
                        // The registration number is the application number itself, so an existing
                        // registration row with that number blocks the copy.
                        if (MC.CMM.IsExist("SELECT RegNo FROM tblstudentregstration WHERE RegNo LIKE '" + EscapeSql(item.Cells["AppNo"].Value.ToString()) + "'"))
                        { MC.CMM.UMessageBox("Registration Number Alredy Exists", 2); }
                        else
                        {
                            txtRegNo.Text = item.Cells["AppNo"].Value.ToString();
                            // Each tblApplication row matching this AppNo produces one
                            // registration insert and one web user insert.
                            CMD.dr.Readerdata("SELECT * FROM tblApplication WHERE AppNo LIKE '" + EscapeSql(item.Cells["AppNo"].Value.ToString()) + "' ", null);
                            while (CMD.dr.Rread().Read())
                            {
                                // DOB is parsed with the current culture and rewritten as
                                // yyyy-MM-dd, e.g. a value parsing to 7 March 2001 becomes
                                // 2001-03-07; an unparsable DOB throws and ends the handler before
                                // the status update. The status "Active" and today's date are
                                // fixed arguments, not read from the application.
                                CMD.tblstudentregstrationInsert(txtRegNo.Text, CMD.dr.Rread()["AppNo"].ToString(), CMD.dr.Rread()["AcdYear"].ToString(), CMD.dr.Rread()["Degree"].ToString(), CMD.dr.Rread()["SName"].ToString(), CMD.dr.Rread()["Name"].ToString(), DateTime.Parse(CMD.dr.Rread()["DOB"].ToString()).ToString("yyyy-MM-dd"), CMD.dr.Rread()["Country"].ToString(), CMD.dr.Rread()["NIC"].ToString(), CMD.dr.Rread()["Address"].ToString(), CMD.dr.Rread()["TelHome"].ToString(), CMD.dr.Rread()["TelMobile"].ToString(), CMD.dr.Rread()["Email"].ToString(), CMD.dr.Rread()["Diocese"].ToString(), CMD.dr.Rread()["Marital"].ToString(), "Active", CMD.dr.Rread()["Image"].ToString(), DateTime.Now.ToString("yyyy-MM-dd"), "1990-01-01", "0");
                                // The registration number goes in three argument positions, along
                                // with the application's AcdYear and the role text Student.
                                CMD.tblwebuserInsert(txtRegNo.Text,txtRegNo.Text, CMD.dr.Rread()["AcdYear"].ToString(), txtRegNo.Text, "Student", "0", "0");
                            }
                            // The first reader is closed before the second query is opened on
                            // CMD.dr.
                            CMD.dr.Conreaderclose();
                            // Extra info is copied in a second pass because it lives in its own
                            // table keyed by the same AppNo.
                            CMD.dr.Readerdata("SELECT * FROM tblapplicationexinfo WHERE AppNo LIKE '" + EscapeSql(item.Cells["AppNo"].Value.ToString()) + "' ", null);
                            while (CMD.dr.Rread().Read())
                            {
                                CMD.tblstudentregstrationexinfoInsert(txtRegNo.Text, CMD.dr.Rread()["OLYear"].ToString(), CMD.dr.Rread()["OLAdmitionNo"].ToString(), CMD.dr.Rread()["English"].ToString(), CMD.dr.Rread()["Maths"].ToString(), CMD.dr.Rread()["Science"].ToString(), CMD.dr.Rread()["Language"].ToString(), CMD.dr.Rread()["ALYear"].ToString(), CMD.dr.Rread()["ALAdmitionNo"].ToString(), CMD.dr.Rread()["Secton"].ToString(), CMD.dr.Rread()["ALRslt"].ToString(), CMD.dr.Rread()["CerIn"].ToString(), CMD.dr.Rread()["CerYear"].ToString(), CMD.dr.Rread()["CerInst"].ToString(), CMD.dr.Rread()["DipIn"].ToString(), CMD.dr.Rread()["DipYear"].ToString(), CMD.dr.Rread()["DipInst"].ToString(), CMD.dr.Rread()["DegIn"].ToString(), CMD.dr.Rread()["DegYear"].ToString(), CMD.dr.Rread()["DegInst"].ToString(), CMD.dr.Rread()["Department"].ToString(), CMD.dr.Rread()["Organization"].ToString(), CMD.dr.Rread()["Designation"].ToString(), CMD.dr.Rread()["Duration"].ToString(), CMD.dr.Rread()["Semester"].ToString(), CMD.dr.Rread()["Month"].ToString(), CMD.dr.Rread()["Total"].ToString(), "0");
                            }
                            CMD.dr.Conreaderclose();
                            // Reached only after both copy loops finish, so an exception in either
                            // one leaves the application status unchanged.
                            CMD.tblApplicationUpdate("APPROVED", item.Cells["AppNo"].Value.ToString());
                            MC.CMM.UMessageBox("Registration No : " + txtRegNo.Text + " Successfully Registered");
                        }
                    }
                }
            }
            // Reloads once all selected rows are done, so the Status column shows the change; a
            // reload inside the loop would detach the rows still to be read.
            btnLoad.PerformClick();
        }

        /// <summary>
        /// Unlike approval, this step has no confirmation and no status check, so an approved
        /// application can be marked REJECTED; it sets only the application status and removes no
        /// registration or web user rows.
        /// </summary>
        private void btReject_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow item in dataGridApplication.SelectedRows)
            {
                CMD.tblApplicationUpdate("REJECTED", item.Cells["AppNo"].Value.ToString());
                MC.CMM.UMessageBox("Application No : " + item.Cells["AppNo"].Value.ToString() + " Rejected");
            }
            btnLoad.PerformClick();
        }

        /// <summary>
        /// Runs a fresh query on every keystroke. The escaped text is matched as a substring in
        /// eleven tblapplication columns, and the checked radio button adds an exact status filter
        /// that is ANDed with the whole OR group. Empty text gives '%%' in each pattern, which
        /// returns every row that has at least one of those columns non-null.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            string search = EscapeSql(txtSearch.Text);
            if (rdoAll.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.AppNo LIKE '%" + search + "%' OR tblapplication.AcdYear LIKE '%" + search + "%' OR tblapplication.Degree LIKE '%" + search + "%' OR tblapplication. SName LIKE '%" + search + "%' OR tblapplication.Name LIKE '%" + search + "%' OR tblapplication.DOB LIKE '%" + search + "%' OR tblapplication.Country LIKE '%" + search + "%' OR tblapplication.NIC LIKE '%" + search + "%' OR tblapplication.Address LIKE '%" + search + "%' OR tblapplication.Email LIKE '%" + search + "%' OR tblapplication.Status LIKE '%" + search + "%'");
            else if (rdoNew.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'NEW' AND (tblapplication.AppNo LIKE '%" + search + "%' OR tblapplication.AcdYear LIKE '%" + search + "%' OR tblapplication.Degree LIKE '%" + search + "%' OR tblapplication. SName LIKE '%" + search + "%' OR tblapplication.Name LIKE '%" + search + "%' OR tblapplication.DOB LIKE '%" + search + "%' OR tblapplication.Country LIKE '%" + search + "%' OR tblapplication.NIC LIKE '%" + search + "%' OR tblapplication.Address LIKE '%" + search + "%' OR tblapplication.Email LIKE '%" + search + "%' OR tblapplication.Status LIKE '%" + search + "%')");
            else if (rdoApproved.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'APPROVED' AND  (tblapplication.AppNo LIKE '%" + search + "%' OR tblapplication.AcdYear LIKE '%" + search + "%' OR tblapplication.Degree LIKE '%" + search + "%' OR tblapplication. SName LIKE '%" + search + "%' OR tblapplication.Name LIKE '%" + search + "%' OR tblapplication.DOB LIKE '%" + search + "%' OR tblapplication.Country LIKE '%" + search + "%' OR tblapplication.NIC LIKE '%" + search + "%' OR tblapplication.Address LIKE '%" + search + "%' OR tblapplication.Email LIKE '%" + search + "%' OR tblapplication.Status LIKE '%" + search + "%')");
            else if (rdoRejected.Checked)
                LGApplication("SELECT tblapplication.*, tblapplicationexinfo.* FROM tblapplication  INNER JOIN tblapplicationexinfo ON tblapplication.AppNo = tblapplicationexinfo.AppNo WHERE tblapplication.Status LIKE 'REJECTED' AND  (tblapplication.AppNo LIKE '%" + search + "%' OR tblapplication.AcdYear LIKE '%" + search + "%' OR tblapplication.Degree LIKE '%" + search + "%' OR tblapplication. SName LIKE '%" + search + "%' OR tblapplication.Name LIKE '%" + search + "%' OR tblapplication.DOB LIKE '%" + search + "%' OR tblapplication.Country LIKE '%" + search + "%' OR tblapplication.NIC LIKE '%" + search + "%' OR tblapplication.Address LIKE '%" + search + "%' OR tblapplication.Email LIKE '%" + search + "%' OR tblapplication.Status LIKE '%" + search + "%')");

        }
        /// <summary>
        /// Clearing txtSearch raises TextChanged when it held text, so the grid is reloaded with
        /// the empty search.
        /// </summary>
        public void cleartxt()
        {
            txtRegNo.Text = "";
            txtSearch.Text = "";
        }

        /// <summary>
        /// Hiding keeps this instance, its grid contents and its radio choice for the next time it
        /// is shown; ControlBox is off, so this button is the only way the form provides for
        /// closing itself.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Acts on the selected rows, not on e.RowIndex. ShowDialog blocks, so with several rows
        /// selected each application opens in turn once the previous one is closed; the save button
        /// is hidden before each showing.
        /// </summary>
        private void dataGridApplication_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            foreach (DataGridViewRow item in dataGridApplication.SelectedRows)
            {
                MC.appform.LoadCom();
                MC.appform.LoadData(item.Cells["AppNo"].Value.ToString());
                MC.appform.btnSave.Hide();
                MC.appform.ShowDialog();
            }
        }
    }
}
