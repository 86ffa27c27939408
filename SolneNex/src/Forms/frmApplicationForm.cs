/*
 * Collects, stores and shows one student application held in two tables, tblapplication and
 * tblapplicationexinfo, which share the application number as key. InitializeComponent builds 42
 * input fields in groupBox1 through AddField, and the order of those calls fixes where each field
 * sits. Save inserts both rows when the number is new and updates both when it is already stored,
 * then LoadCom empties the fields and refills the degree list. LoadData fills the fields from both
 * tables, and VisibleChanged reads the Save button's visibility to decide whether an opening
 * starts blank.
 */
namespace SolneNex.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;

    /// <summary>
    /// The student application: entered from the main window (saved with status NEW for
    /// frmApplicationApprove), or shown by frmApplicationApprove with LoadData and Save hidden.
    /// </summary>
    public class frmApplicationForm : Form
    {
        /// <summary>
        /// Public so another screen can hide it; VisibleChanged also reads its visibility to tell a
        /// new entry from a shown application.
        /// </summary>
        public Button btnSave;
        private Button btnclose;
        private ComboBox cboDegree;
        private IContainer components = null;
        private DateTimePicker dtpDOB;
        private GroupBox groupBox1;
        private Label label3;
        private Panel panel2;
        /// <summary>
        /// The key of both tables: Save checks it with IsExist, and Enter here loads a stored
        /// application.
        /// </summary>
        private TextBox txtAppNo;
        /// <summary>
        /// Both update calls take AppNo and RefID as their last two arguments, after the changed
        /// fields; the inserts do not take RefID at all.
        /// </summary>
        private TextBox txtRefID;
        private TextBox txtAcdYear;
        private TextBox txtSName;
        private TextBox txtName;
        private TextBox txtCountry;
        private TextBox txtNIC;
        private TextBox txtAddress;
        private TextBox txtTelHome;
        private TextBox txtTelMobile;
        private TextBox txtEmail;
        private TextBox txtDiocese;
        private TextBox txtMarital;
        /// <summary>
        /// Passed only to tblapplicationInsert; neither update call takes an image value.
        /// </summary>
        private TextBox txtImage;
        private TextBox txtOLYear;
        private TextBox txtOLAdmitionNo;
        private TextBox txtEnglish;
        private TextBox txtMaths;
        private TextBox txtScience;
        private TextBox txtLanguage;
        private TextBox txtALYear;
        private TextBox txtALAdmitionNo;
        private TextBox txtSecton;
        private TextBox txtALRslt;
        private TextBox txtCerIn;
        private TextBox txtCerYear;
        private TextBox txtCerInst;
        private TextBox txtDipIn;
        private TextBox txtDipYear;
        private TextBox txtDipInst;
        private TextBox txtDegIn;
        private TextBox txtDegYear;
        private TextBox txtDegInst;
        private TextBox txtDepartment;
        private TextBox txtOrganization;
        private TextBox txtDesignation;
        private TextBox txtDuration;
        private TextBox txtSemester;
        private TextBox txtMonth;
        private TextBox txtTotal;

        public frmApplicationForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes with a dialog result: under Mono a dialog closed by Hide alone leaves the screens
        /// that ShowDialog disabled (the approval screen) disabled.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            // Hiding keeps this instance and its fields for the next ShowDialog, and raises
            // VisibleChanged, which shows Save again.
            base.Hide();
        }

        /// <summary>
        /// A new application gets status NEW and today's date; an application number already
        /// stored is updated instead.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Without a number the row could not be found again, since every lookup and both
            // tables use AppNo.
            if (this.txtAppNo.Text == "")
            {
                MC.CMM.UMessageBox("Enter Application Number", 2);
            }
            else if (MC.CMM.IsExist("tblapplication", "AppNo", this.txtAppNo.Text))
            {
                if (MC.CMM.UMessageBoxC("Confirm to Update Application No : " + this.txtAppNo.Text))
                {
                    // The date goes in as text in year-month-day form, so 5 March 2001 is passed
                    // as "2001-03-05" whatever the machine's date format.
                    CMD.tblapplicationUpdate(this.txtAcdYear.Text, this.cboDegree.Text, this.txtSName.Text, this.txtName.Text, this.dtpDOB.Value.ToString("yyyy-MM-dd"), this.txtCountry.Text, this.txtNIC.Text, this.txtAddress.Text, this.txtTelHome.Text, this.txtTelMobile.Text, this.txtEmail.Text, this.txtDiocese.Text, this.txtMarital.Text, this.txtAppNo.Text, this.txtRefID.Text);
                    CMD.tblapplicationexinfoUpdate(this.txtOLYear.Text, this.txtOLAdmitionNo.Text, this.txtEnglish.Text, this.txtMaths.Text, this.txtScience.Text, this.txtLanguage.Text, this.txtALYear.Text, this.txtALAdmitionNo.Text, this.txtSecton.Text, this.txtALRslt.Text, this.txtCerIn.Text, this.txtCerYear.Text, this.txtCerInst.Text, this.txtDipIn.Text, this.txtDipYear.Text, this.txtDipInst.Text, this.txtDegIn.Text, this.txtDegYear.Text, this.txtDegInst.Text, this.txtDepartment.Text, this.txtOrganization.Text, this.txtDesignation.Text, this.txtDuration.Text, this.txtSemester.Text, this.txtMonth.Text, this.txtTotal.Text, this.txtAppNo.Text, this.txtRefID.Text);
                    MC.CMM.UMessageBox("Application Update Complete");
                    // Empties the screen after the update, so the next entry does not start from
                    // this application.
                    this.LoadCom();
                }
            }
            else if (MC.CMM.UMessageBoxC("Confirm to Save Application No : " + this.txtAppNo.Text))
            {
                // A new row gets status "NEW" and today's date, formatted the same way as the
                // birth date.
                CMD.tblapplicationInsert(this.txtAppNo.Text, this.txtAcdYear.Text, this.cboDegree.Text, this.txtSName.Text, this.txtName.Text, this.dtpDOB.Value.ToString("yyyy-MM-dd"), this.txtCountry.Text, this.txtNIC.Text, this.txtAddress.Text, this.txtTelHome.Text, this.txtTelMobile.Text, this.txtEmail.Text, this.txtDiocese.Text, this.txtMarital.Text, "NEW", this.txtImage.Text, DateTime.Now.ToString("yyyy-MM-dd"));
                // The extra-information row takes the same AppNo as its first argument, which ties
                // it to the row just inserted.
                CMD.tblapplicationexinfoInsert(this.txtAppNo.Text, this.txtOLYear.Text, this.txtOLAdmitionNo.Text, this.txtEnglish.Text, this.txtMaths.Text, this.txtScience.Text, this.txtLanguage.Text, this.txtALYear.Text, this.txtALAdmitionNo.Text, this.txtSecton.Text, this.txtALRslt.Text, this.txtCerIn.Text, this.txtCerYear.Text, this.txtCerInst.Text, this.txtDipIn.Text, this.txtDipYear.Text, this.txtDipInst.Text, this.txtDegIn.Text, this.txtDegYear.Text, this.txtDegInst.Text, this.txtDepartment.Text, this.txtOrganization.Text, this.txtDesignation.Text, this.txtDuration.Text, this.txtSemester.Text, this.txtMonth.Text, this.txtTotal.Text);
                MC.CMM.UMessageBox("Application Saved");
                this.LoadCom();
            }
        }

        /// <summary>
        /// Enter in the application number box loads that application when it is stored, so that
        /// Save's update changes only what the user changes.
        /// </summary>
        private void txtAppNo_KeyDown(object sender, KeyEventArgs e)
        {
            // An unknown number does nothing, so the user can type a new number and save it as a
            // new application.
            if (e.KeyCode == Keys.Return && MC.CMM.IsExist("tblapplication", "AppNo", this.txtAppNo.Text))
                this.LoadData(this.txtAppNo.Text);
        }

        /// <summary>
        /// Opened with Save showing (from the main window) the screen starts a new entry. The
        /// approval screen loads an application and hides Save before showing it; Save comes back
        /// when the screen closes.
        /// </summary>
        private void frmApplicationForm_VisibleChanged(object sender, EventArgs e)
        {
            // Once hidden, Save is shown again, so the next opening from the main window counts as
            // a new entry.
            if (!base.Visible)
                this.btnSave.Show();
            else if (this.btnSave.Visible)
                this.LoadCom();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts a field and its label in the next place of three columns of fourteen.
        /// </summary>
        private T AddField<T>(T field, string text) where T : Control
        {
            // Each call adds two controls, a label and its field, so half the count is the number
            // of fields placed so far; this holds only while groupBox1 gets no other controls.
            int i = this.groupBox1.Controls.Count / 2;
            Label label = new Label();
            label.AutoSize = true;
            // Column is i / 14 and row is i % 14: the fifteenth field (i = 14) goes to column 1,
            // row 0, so its label sits at (340, 20) and the field at (470, 17).
            label.Location = new Point(10 + (i / 14) * 330, 20 + (i % 14) * 27);
            label.Text = text;
            // The field sits 130 to the right of its label and 3 higher; the last field (i = 41)
            // lands at (800, 368), so it ends at 980 across and 389 down, inside the 992 by 400
            // group box.
            field.Location = new Point(label.Left + 130, label.Top - 3);
            field.Size = new Size(180, 21);
            this.groupBox1.Controls.Add(label);
            this.groupBox1.Controls.Add(field);
            return field;
        }

        /// <summary>
        /// The 42 AddField calls exactly fill three columns of fourteen: application number to
        /// marital status fill the first column, image to A/L result the second, and certificate to
        /// total the third.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnclose = new Button();
            this.label3 = new Label();
            this.groupBox1 = new GroupBox();
            this.btnSave = new Button();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.panel2.BackColor = Color.FromArgb(0x44, 0x63, 0x90);
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(16, 0, 0, 0);
            this.panel2.Size = new Size(1010, 29);
            this.btnclose.Dock = DockStyle.Right;
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclose.ForeColor = Color.White;
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(36, 29);
            this.btnclose.Text = "X";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Name = "label3";
            this.label3.Text = "Application Form";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.groupBox1.Location = new Point(9, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(992, 400);
            this.txtAppNo = this.AddField(new TextBox(), "Application Number");
            this.txtAppNo.KeyDown += new KeyEventHandler(this.txtAppNo_KeyDown);
            this.txtRefID = this.AddField(new TextBox(), "Reference ID");
            this.txtAcdYear = this.AddField(new TextBox(), "Academic Year");
            this.cboDegree = this.AddField(new ComboBox(), "Degree");
            this.txtSName = this.AddField(new TextBox(), "Surname");
            this.txtName = this.AddField(new TextBox(), "Name");
            this.dtpDOB = this.AddField(new DateTimePicker(), "Date of Birth");
            this.dtpDOB.Format = DateTimePickerFormat.Short;
            this.txtCountry = this.AddField(new TextBox(), "Country");
            this.txtNIC = this.AddField(new TextBox(), "NIC");
            this.txtAddress = this.AddField(new TextBox(), "Address");
            this.txtTelHome = this.AddField(new TextBox(), "Home Tel.No.");
            this.txtTelMobile = this.AddField(new TextBox(), "Mobile No");
            this.txtEmail = this.AddField(new TextBox(), "Email");
            this.txtDiocese = this.AddField(new TextBox(), "Diocese");
            this.txtMarital = this.AddField(new TextBox(), "Marital Status");
            this.txtImage = this.AddField(new TextBox(), "Image");
            this.txtOLYear = this.AddField(new TextBox(), "O/L Year");
            this.txtOLAdmitionNo = this.AddField(new TextBox(), "O/L Admission No.");
            this.txtEnglish = this.AddField(new TextBox(), "English");
            this.txtMaths = this.AddField(new TextBox(), "Maths");
            this.txtScience = this.AddField(new TextBox(), "Science");
            this.txtLanguage = this.AddField(new TextBox(), "Language");
            this.txtALYear = this.AddField(new TextBox(), "A/L Year");
            this.txtALAdmitionNo = this.AddField(new TextBox(), "A/L Admission No.");
            this.txtSecton = this.AddField(new TextBox(), "A/L Section");
            this.txtALRslt = this.AddField(new TextBox(), "A/L Result");
            this.txtCerIn = this.AddField(new TextBox(), "Certificate Course In");
            this.txtCerYear = this.AddField(new TextBox(), "Certificate Year");
            this.txtCerInst = this.AddField(new TextBox(), "Certificate Institute");
            this.txtDipIn = this.AddField(new TextBox(), "Diploma Course In");
            this.txtDipYear = this.AddField(new TextBox(), "Diploma Year");
            this.txtDipInst = this.AddField(new TextBox(), "Diploma Institute");
            this.txtDegIn = this.AddField(new TextBox(), "Degree Course In");
            this.txtDegYear = this.AddField(new TextBox(), "Degree Year");
            this.txtDegInst = this.AddField(new TextBox(), "Degree Institute");
            this.txtDepartment = this.AddField(new TextBox(), "Department");
            this.txtOrganization = this.AddField(new TextBox(), "Organization");
            this.txtDesignation = this.AddField(new TextBox(), "Designation");
            this.txtDuration = this.AddField(new TextBox(), "Duration");
            this.txtSemester = this.AddField(new TextBox(), "Semester");
            this.txtMonth = this.AddField(new TextBox(), "Month");
            this.txtTotal = this.AddField(new TextBox(), "Total");
            this.btnSave.BackColor = Color.DodgerBlue;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(920, 440);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(81, 23);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            base.ClientSize = new Size(1010, 500);
            base.ControlBox = false;
            base.Controls.Add(this.btnSave);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.panel2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "frmApplicationForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = @" ";
            base.VisibleChanged += new EventHandler(this.frmApplicationForm_VisibleChanged);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Called after every save and on each new-entry opening; groupBox1 holds all 42 fields,
        /// and the degree box is refilled from the distinct degrees in tbldegree.
        /// </summary>
        public void LoadCom()
        {
            MC.CMM.ClearControls(this.groupBox1);
            CMD.Lc.Lcbo("SELECT DISTINCT Degree FROM tbldegree", this.cboDegree);
        }

        /// <summary>
        /// Fills the screen with the application and its extra information.
        /// </summary>
        public void LoadData(string appNo)
        {
            // The number travels as the @AppNo parameter instead of being pasted into the SQL
            // text.
            List<MySqlParameter> appParams = new List<MySqlParameter>();
            appParams.Add(new MySqlParameter("@AppNo", appNo));
            CMD.dr.Readerdata("SELECT * FROM tblapplication WHERE AppNo = @AppNo", appParams);
            // If several rows matched, the last one read would win; with none, the fields keep
            // what they held.
            while (CMD.dr.Rread().Read())
            {
                this.txtAppNo.Text = CMD.dr.Rread()["AppNo"].ToString();
                this.txtRefID.Text = CMD.dr.Rread()["RefID"].ToString();
                this.txtAcdYear.Text = CMD.dr.Rread()["AcdYear"].ToString();
                this.cboDegree.Text = CMD.dr.Rread()["Degree"].ToString();
                this.txtSName.Text = CMD.dr.Rread()["SName"].ToString();
                this.txtName.Text = CMD.dr.Rread()["Name"].ToString();
                // A DOB read as an empty string, which is what DBNull gives from ToString, makes
                // DateTime.Parse throw.
                this.dtpDOB.Value = DateTime.Parse(CMD.dr.Rread()["DOB"].ToString());
                this.txtCountry.Text = CMD.dr.Rread()["Country"].ToString();
                this.txtNIC.Text = CMD.dr.Rread()["NIC"].ToString();
                this.txtAddress.Text = CMD.dr.Rread()["Address"].ToString();
                this.txtTelHome.Text = CMD.dr.Rread()["TelHome"].ToString();
                this.txtTelMobile.Text = CMD.dr.Rread()["TelMobile"].ToString();
                this.txtEmail.Text = CMD.dr.Rread()["Email"].ToString();
                this.txtDiocese.Text = CMD.dr.Rread()["Diocese"].ToString();
                this.txtMarital.Text = CMD.dr.Rread()["Marital"].ToString();
                this.txtImage.Text = CMD.dr.Rread()["Image"].ToString();
            }
            // Closed before the second query, which runs through the same CMD.dr.
            CMD.dr.Conreaderclose();
            List<MySqlParameter> infoParams = new List<MySqlParameter>();
            infoParams.Add(new MySqlParameter("@AppNo", appNo));
            // The extra information is read by the same AppNo, so both halves of the screen show
            // one application.
            CMD.dr.Readerdata("SELECT * FROM tblapplicationexinfo WHERE AppNo = @AppNo", infoParams);
            while (CMD.dr.Rread().Read())
            {
                this.txtOLYear.Text = CMD.dr.Rread()["OLYear"].ToString();
                this.txtOLAdmitionNo.Text = CMD.dr.Rread()["OLAdmitionNo"].ToString();
                this.txtEnglish.Text = CMD.dr.Rread()["English"].ToString();
                this.txtMaths.Text = CMD.dr.Rread()["Maths"].ToString();
                this.txtScience.Text = CMD.dr.Rread()["Science"].ToString();
                this.txtLanguage.Text = CMD.dr.Rread()["Language"].ToString();
                this.txtALYear.Text = CMD.dr.Rread()["ALYear"].ToString();
                this.txtALAdmitionNo.Text = CMD.dr.Rread()["ALAdmitionNo"].ToString();
                this.txtSecton.Text = CMD.dr.Rread()["Secton"].ToString();
                this.txtALRslt.Text = CMD.dr.Rread()["ALRslt"].ToString();
                this.txtCerIn.Text = CMD.dr.Rread()["CerIn"].ToString();
                this.txtCerYear.Text = CMD.dr.Rread()["CerYear"].ToString();
                this.txtCerInst.Text = CMD.dr.Rread()["CerInst"].ToString();
                this.txtDipIn.Text = CMD.dr.Rread()["DipIn"].ToString();
                this.txtDipYear.Text = CMD.dr.Rread()["DipYear"].ToString();
                this.txtDipInst.Text = CMD.dr.Rread()["DipInst"].ToString();
                this.txtDegIn.Text = CMD.dr.Rread()["DegIn"].ToString();
                this.txtDegYear.Text = CMD.dr.Rread()["DegYear"].ToString();
                this.txtDegInst.Text = CMD.dr.Rread()["DegInst"].ToString();
                this.txtDepartment.Text = CMD.dr.Rread()["Department"].ToString();
                this.txtOrganization.Text = CMD.dr.Rread()["Organization"].ToString();
                this.txtDesignation.Text = CMD.dr.Rread()["Designation"].ToString();
                this.txtDuration.Text = CMD.dr.Rread()["Duration"].ToString();
                this.txtSemester.Text = CMD.dr.Rread()["Semester"].ToString();
                this.txtMonth.Text = CMD.dr.Rread()["Month"].ToString();
                this.txtTotal.Text = CMD.dr.Rread()["Total"].ToString();
            }
            // Closed here as well, so the next call through CMD.dr does not find this reader still
            // open.
            CMD.dr.Conreaderclose();
        }
    }
}
