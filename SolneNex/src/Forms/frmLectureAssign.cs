/*
 * Manages lecture assignments in one form. dataGrid_LecAssign lists the rows of tbllectureassign,
 * and a hidden panel, pnlAddnew, holds the inputs for adding or editing one row. The panel's Save
 * button also serves as a mode flag: btnAddnew and btnUpdate set its text to Save or Update, and
 * btnSave_Click branches on that text. Combo selections look up codes into read-only text boxes
 * and narrow the subject list. Load rebuilds a period-by-weekday timetable for the chosen degree
 * and semester. LoadCom runs at form load, after a confirmed delete and after every save attempt;
 * it clears the inputs, refills all five combos and the grid, and resets the mode to Save.
 */
namespace SolneNex.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Drawing;
    using System.Windows.Forms;
    using MySql.Data.MySqlClient;
    using SolneNex;

    public class frmLectureAssign : Form
    {
        private Button btnAddnew;
        private Button btnDelete;
        /// <summary>
        /// Its Text of "Save" or "Update" decides whether btnSave_Click inserts or updates, so
        /// changing the caption changes behaviour.
        /// </summary>
        public Button btnSave;
        private Button btnUpdate;
        private Button btnLoad;
        private Button btnclose;
        private Button btnx;
        private ComboBox cboDegree;
        private ComboBox cboLecName;
        private ComboBox cboSemester;
        private ComboBox cboSubject;
        private ComboBox cboYear;
        private IContainer components = null;
        /// <summary>
        /// Read-only, full-row-select list of every tbllectureassign row; Update and Delete act on
        /// its selection.
        /// </summary>
        public DataGridView dataGrid_LecAssign;
        /// <summary>
        /// Timetable preview that btnLoad_Click rebuilds from scratch, columns included, on every
        /// click.
        /// </summary>
        public DataGridView dataGridLecTimeTable;
        private GroupBox grpLecAssign;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label lblH;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Starts hidden and sits over the grid; it holds grpLecAssign and btnSave, so the inputs
        /// are only reachable through New or Update.
        /// </summary>
        private Panel pnlAddnew;
        private TextBox txtDegreeCode;
        private TextBox txtLecID;
        private TextBox txtSbjtCode;
        public TextBox txtSearch;
        private GroupBox groupBox1;

        public frmLectureAssign()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Switches to insert mode without clearing the inputs, so the fields keep whatever LoadCom
        /// or an abandoned edit left in them.
        /// </summary>
        private void btnAddnew_Click(object sender, EventArgs e)
        {
            this.btnSave.Text = "Save";
            this.lblH.Text = "New Lecture Assign";
            this.pnlAddnew.Show();
        }

        /// <summary>
        /// Hides rather than closes, so the instance survives; the Load event fires only before the
        /// first showing, which means LoadCom does not rerun when the form is shown again.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            base.Hide();
        }

        /// <summary>
        /// Does nothing unless GetDGID finds a grid selection; after a confirmed delete, LoadCom
        /// refreshes the list.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MC.CMM.GetDGID(this.dataGrid_LecAssign) != null)
            {
                if (MC.CMM.UMessageBoxC("Confirm to Delete Lecture", 1))
                {
                    CMD.tbllectureassignDelete(MC._av);
                    MC.CMM.UMessageBox("Assigned Lecture Deleted");
                    this.LoadCom();
                }
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // The DataSource, rows and columns are all reset so that repeated loads don't stack
            // columns or keep old periods.
            this.dataGridLecTimeTable.DataSource = null;
            this.dataGridLecTimeTable.Rows.Clear();
            this.dataGridLecTimeTable.Columns.Clear();
            DataGridViewTextBoxColumn periodColumn = new DataGridViewTextBoxColumn();
            periodColumn.Name = "Period";
            this.dataGridLecTimeTable.Columns.Add(periodColumn);
            DataGridViewTextBoxColumn timeColumn = new DataGridViewTextBoxColumn();
            timeColumn.Name = "Time From - Time To";
            this.dataGridLecTimeTable.Columns.Add(timeColumn);
            // Day columns take the current culture's DayNames, Sunday first, and the header text
            // is later matched against tblsubjectassign.Day, so stored day names must match the
            // running culture.
            for (int i = 0; i < 7; i++)
            {
                DataGridViewTextBoxColumn dayColumn = new DataGridViewTextBoxColumn();
                dayColumn.HeaderText = dayColumn.Name = System.Globalization.DateTimeFormatInfo.CurrentInfo.DayNames[i];
                this.dataGridLecTimeTable.Columns.Add(dayColumn);
            }
            List<MySqlParameter> periodParams = new List<MySqlParameter>();
            periodParams.Add(new MySqlParameter("@DegreeCode", this.txtDegreeCode.Text));
            periodParams.Add(new MySqlParameter("@Semester", this.cboSemester.Text));
            // Each distinct period becomes one row holding the period and "TimeFrom - TimeTo", for
            // example "1" and "08:00 - 09:00".
            CMD.dr.Readerdata("SELECT Distinct Period,TimeFrom,TimeTo FROM tblperiodschedule WHERE DegreeCode LIKE @DegreeCode AND Semester LIKE @Semester ORDER BY Period ASC ", periodParams);
            while (CMD.dr.Rread().Read())
            {
                this.dataGridLecTimeTable.Rows.Add(new object[] { CMD.dr.Rread()["Period"].ToString(), CMD.dr.Rread()["TimeFrom"].ToString() + " - " + CMD.dr.Rread()["TimeTo"].ToString() });
            }
            CMD.dr.Conreaderclose();
            // Runs one query per cell, skipping the two leading columns: 4 periods give 4 × 7 = 28
            // queries. Each cell shows the subject matching that day and period, or an empty
            // string when there is no match.
            for (int j = 0; j < this.dataGridLecTimeTable.RowCount; j++)
            {
                for (int k = 2; k < this.dataGridLecTimeTable.ColumnCount; k++)
                {
                    List<MySqlParameter> subjectParams = new List<MySqlParameter>();
                    subjectParams.Add(new MySqlParameter("@DegreeCode", this.txtDegreeCode.Text));
                    subjectParams.Add(new MySqlParameter("@Semester", this.cboSemester.Text));
                    subjectParams.Add(new MySqlParameter("@Day", this.dataGridLecTimeTable.Columns[k].HeaderText));
                    subjectParams.Add(new MySqlParameter("@Period", this.dataGridLecTimeTable.Rows[j].Cells["Period"].Value.ToString()));
                    subjectParams.Add(new MySqlParameter("@Subject", this.cboSubject.Text));
                    CMD.dr.Readerdata("SELECT Subject FROM tblsubjectassign WHERE DegreeCode LIKE @DegreeCode AND Semester LIKE @Semester AND Day LIKE @Day AND Period LIKE @Period AND Subject LIKE @Subject ", subjectParams);
                    this.dataGridLecTimeTable.Rows[j].Cells[k].Value = CMD.dr.Rread().Read() ? CMD.dr.Rread()["Subject"].ToString() : "";
                    CMD.dr.Conreaderclose();
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The branch is chosen by caption alone; LoadCom afterwards runs even if the
            // confirmation is declined, clearing the inputs and restoring Save mode.
            if (this.btnSave.Text == "Save")
            {
                if (MC.CMM.UMessageBoxC("Confirm to add New Lecture Assign"))
                {
                    CMD.tbllectureassignInsert(this.txtLecID.Text, this.cboLecName.Text, this.cboDegree.Text, this.cboSemester.Text, this.cboSubject.Text, this.txtSbjtCode.Text);
                    MC.CMM.UMessageBox("New Lecture Assign Complete");
                }
            }
            else if (MC.CMM.UMessageBoxC("Confirm to Update Lecture Assign"))
            {
                CMD.tbllectureassignUpdate(this.txtLecID.Text, this.cboLecName.Text, this.cboDegree.Text, this.cboSemester.Text, this.cboSubject.Text, this.txtSbjtCode.Text, MC._av);
                MC.CMM.UMessageBox("Lecture Assign Update Complete");
            }
            this.LoadCom();
        }

        /// <summary>
        /// LoadData must fill the inputs before the caption becomes Update, so that Save sends the
        /// selected row's values.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (MC.CMM.GetDGID(this.dataGrid_LecAssign) != null)
            {
                this.LoadData();
                this.lblH.Text = "Update Lecture Assign";
                this.btnSave.Text = "Update";
                pnlAddnew.Show();
            }
        }

        private void btnx_Click(object sender, EventArgs e)
        {
            this.pnlAddnew.Hide();
        }

        /// <summary>
        /// Fills the read-only degree code from tbldegree for the chosen degree name; btnLoad_Click
        /// filters on this code.
        /// </summary>
        private void cboDegree_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtDegreeCode.Text = MC.CMM.Getvalue("tbldegree", "DegreeCode", "Degree", this.cboDegree.Text);
        }

        private void cboLecName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtLecID.Text = MC.CMM.Getvalue("tbllecture", "ID", "Name", this.cboLecName.Text);
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<MySqlParameter> periodParams = new List<MySqlParameter>();
            periodParams.Add(new MySqlParameter("@DegreeCode", txtDegreeCode.Text));
            periodParams.Add(new MySqlParameter("@Semester", cboSemester.Text));
            CMD.dr.Readerdata("SELECT tblperiodschedule.Period, tblperiodschedule.TimeFrom, tblperiodschedule.TimeTo FROM tblperiodschedule inner join tblsubjectassign on tblsubjectassign.Period = tblperiodschedule.Period WHERE tblperiodschedule.DegreeCode LIKE @DegreeCode AND tblperiodschedule.Semester LIKE @Semester ", periodParams);
            while (CMD.dr.Rread().Read())
            {
                txtSbjtCode.Text = CMD.dr.Rread()["SubjectCode"].ToString();
            }
            CMD.dr.Conreaderclose();
        }

        /// <summary>
        /// Wired to both cboYear and cboSemester, so changing either one rebuilds the subject list
        /// from the degree, semester and year. Items are cleared first so that entries don't
        /// accumulate.
        /// </summary>
        private void cboSemester_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<MySqlParameter> subjectParams = new List<MySqlParameter>();
            subjectParams.Add(new MySqlParameter("@Degree", cboDegree.Text));
            subjectParams.Add(new MySqlParameter("@Semester", cboSemester.Text));
            subjectParams.Add(new MySqlParameter("@Year", cboYear.Text));
            cboSubject.Items.Clear();
            CMD.dr.Readerdata("SELECT DISTINCT Subject FROM tblsubjectSetup WHERE Degree LIKE @Degree AND Semester LIKE @Semester AND Academic_Year LIKE @Year", subjectParams);
            while (CMD.dr.Rread().Read())
            {
                cboSubject.Items.Add(CMD.dr.Rread()["Subject"].ToString());
            }
            CMD.dr.Conreaderclose();
        }

        /// <summary>
        /// Copies the chosen subject's Subject_Code into the read-only box that insert and update
        /// pass on.
        /// </summary>
        private void cboSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtSbjtCode.Text = MC.CMM.Getvalue("tblsubjectsetup", "Subject_Code", "Subject", this.cboSubject.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmLectureAssign_Load(object sender, EventArgs e)
        {
            this.LoadCom();
        }

        /// <summary>
        /// Designer layout and event wiring. pnlAddnew starts invisible and contains btnSave; the
        /// form has no control box, so the custom X buttons are the only way to hide the form or
        /// the panel.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            DataGridViewCellStyle style5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style7 = new DataGridViewCellStyle();
            DataGridViewCellStyle style8 = new DataGridViewCellStyle();
            this.dataGrid_LecAssign = new DataGridView();
            this.grpLecAssign = new GroupBox();
            this.btnLoad = new Button();
            this.dataGridLecTimeTable = new DataGridView();
            this.txtDegreeCode = new TextBox();
            this.txtLecID = new TextBox();
            this.txtSbjtCode = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.cboLecName = new ComboBox();
            this.cboDegree = new ComboBox();
            this.cboSubject = new ComboBox();
            this.cboYear = new ComboBox();
            this.cboSemester = new ComboBox();
            this.btnSave = new Button();
            this.btnAddnew = new Button();
            this.btnDelete = new Button();
            this.pnlAddnew = new Panel();
            this.label10 = new Label();
            this.panel3 = new Panel();
            this.btnx = new Button();
            this.lblH = new Label();
            this.label3 = new Label();
            this.btnclose = new Button();
            this.panel2 = new Panel();
            this.groupBox1 = new GroupBox();
            this.txtSearch = new TextBox();
            this.btnUpdate = new Button();
            ((ISupportInitialize)this.dataGrid_LecAssign).BeginInit();
            this.grpLecAssign.SuspendLayout();
            ((ISupportInitialize)this.dataGridLecTimeTable).BeginInit();
            this.pnlAddnew.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.dataGrid_LecAssign.AllowUserToAddRows = false;
            this.dataGrid_LecAssign.AllowUserToDeleteRows = false;
            this.dataGrid_LecAssign.AllowUserToResizeColumns = false;
            this.dataGrid_LecAssign.AllowUserToResizeRows = false;
            style.BackColor = Color.Lavender;
            this.dataGrid_LecAssign.AlternatingRowsDefaultCellStyle = style;
            this.dataGrid_LecAssign.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.dataGrid_LecAssign.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGrid_LecAssign.BackgroundColor = Color.White;
            this.dataGrid_LecAssign.BorderStyle = BorderStyle.Fixed3D;
            this.dataGrid_LecAssign.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dataGrid_LecAssign.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = Color.White;
            style2.SelectionBackColor = SystemColors.InactiveCaption;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGrid_LecAssign.ColumnHeadersDefaultCellStyle = style2;
            this.dataGrid_LecAssign.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_LecAssign.Cursor = Cursors.Default;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = Color.FromArgb(0x33, 0x99, 0xff);
            style3.SelectionForeColor = Color.White;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGrid_LecAssign.DefaultCellStyle = style3;
            this.dataGrid_LecAssign.EnableHeadersVisualStyles = false;
            this.dataGrid_LecAssign.Location = new Point(10, 95);
            this.dataGrid_LecAssign.Name = "dataGrid_LecAssign";
            this.dataGrid_LecAssign.ReadOnly = true;
            this.dataGrid_LecAssign.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.dataGrid_LecAssign.RowHeadersDefaultCellStyle = style4;
            this.dataGrid_LecAssign.RowHeadersWidth = 18;
            this.dataGrid_LecAssign.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid_LecAssign.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_LecAssign.Size = new Size(609, 319);
            this.dataGrid_LecAssign.TabIndex = 57;
            this.grpLecAssign.Controls.Add(this.btnLoad);
            this.grpLecAssign.Controls.Add(this.dataGridLecTimeTable);
            this.grpLecAssign.Controls.Add(this.txtDegreeCode);
            this.grpLecAssign.Controls.Add(this.txtLecID);
            this.grpLecAssign.Controls.Add(this.txtSbjtCode);
            this.grpLecAssign.Controls.Add(this.label1);
            this.grpLecAssign.Controls.Add(this.label2);
            this.grpLecAssign.Controls.Add(this.label6);
            this.grpLecAssign.Controls.Add(this.label4);
            this.grpLecAssign.Controls.Add(this.label5);
            this.grpLecAssign.Controls.Add(this.label7);
            this.grpLecAssign.Controls.Add(this.cboLecName);
            this.grpLecAssign.Controls.Add(this.cboDegree);
            this.grpLecAssign.Controls.Add(this.cboSubject);
            this.grpLecAssign.Controls.Add(this.cboYear);
            this.grpLecAssign.Controls.Add(this.cboSemester);
            this.grpLecAssign.Location = new Point(11, 31);
            this.grpLecAssign.Name = "grpLecAssign";
            this.grpLecAssign.Size = new Size(591, 294);
            this.grpLecAssign.TabIndex = 58;
            this.grpLecAssign.TabStop = false;
            this.btnLoad.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.btnLoad.ForeColor = Color.Black;
            this.btnLoad.Location = new Point(494, 142);
            this.btnLoad.Margin = new Padding(0);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(70, 25);
            this.btnLoad.TabIndex = 69;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            this.dataGridLecTimeTable.AllowUserToAddRows = false;
            this.dataGridLecTimeTable.AllowUserToDeleteRows = false;
            this.dataGridLecTimeTable.AllowUserToResizeColumns = false;
            this.dataGridLecTimeTable.AllowUserToResizeRows = false;
            style5.BackColor = Color.Lavender;
            this.dataGridLecTimeTable.AlternatingRowsDefaultCellStyle = style5;
            this.dataGridLecTimeTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridLecTimeTable.BackgroundColor = Color.White;
            this.dataGridLecTimeTable.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridLecTimeTable.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dataGridLecTimeTable.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style6.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style6.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style6.ForeColor = Color.White;
            style6.SelectionBackColor = SystemColors.InactiveCaption;
            style6.SelectionForeColor = SystemColors.HighlightText;
            style6.WrapMode = DataGridViewTriState.True;
            this.dataGridLecTimeTable.ColumnHeadersDefaultCellStyle = style6;
            this.dataGridLecTimeTable.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridLecTimeTable.Cursor = Cursors.Default;
            style7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style7.BackColor = SystemColors.Window;
            style7.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style7.ForeColor = SystemColors.ControlText;
            style7.SelectionBackColor = Color.FromArgb(0x33, 0x99, 0xff);
            style7.SelectionForeColor = Color.White;
            style7.WrapMode = DataGridViewTriState.False;
            this.dataGridLecTimeTable.DefaultCellStyle = style7;
            this.dataGridLecTimeTable.EnableHeadersVisualStyles = false;
            this.dataGridLecTimeTable.Location = new Point(7, 190);
            this.dataGridLecTimeTable.Name = "dataGridLecTimeTable";
            this.dataGridLecTimeTable.ReadOnly = true;
            this.dataGridLecTimeTable.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style8.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style8.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style8.ForeColor = SystemColors.WindowText;
            style8.SelectionBackColor = SystemColors.Highlight;
            style8.SelectionForeColor = SystemColors.HighlightText;
            style8.WrapMode = DataGridViewTriState.True;
            this.dataGridLecTimeTable.RowHeadersDefaultCellStyle = style8;
            this.dataGridLecTimeTable.RowHeadersWidth = 18;
            this.dataGridLecTimeTable.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridLecTimeTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridLecTimeTable.Size = new Size(578, 96);
            this.dataGridLecTimeTable.TabIndex = 61;
            this.txtDegreeCode.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtDegreeCode.ForeColor = Color.Black;
            this.txtDegreeCode.Location = new Point(489, 40);
            this.txtDegreeCode.Multiline = true;
            this.txtDegreeCode.Name = "txtDegreeCode";
            this.txtDegreeCode.ReadOnly = true;
            this.txtDegreeCode.Size = new Size(75, 21);
            this.txtDegreeCode.TabIndex = 60;
            this.txtLecID.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtLecID.ForeColor = Color.Black;
            this.txtLecID.Location = new Point(489, 14);
            this.txtLecID.Multiline = true;
            this.txtLecID.Name = "txtLecID";
            this.txtLecID.ReadOnly = true;
            this.txtLecID.Size = new Size(75, 21);
            this.txtLecID.TabIndex = 60;
            this.txtSbjtCode.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSbjtCode.ForeColor = Color.Black;
            this.txtSbjtCode.Location = new Point(98, 139);
            this.txtSbjtCode.Multiline = true;
            this.txtSbjtCode.Name = "txtSbjtCode";
            this.txtSbjtCode.ReadOnly = true;
            this.txtSbjtCode.Size = new Size(198, 21);
            this.txtSbjtCode.TabIndex = 60;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 15);
            this.label1.TabIndex = 59;
            this.label1.Text = "Lecture Name";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(48, 43);
            this.label2.Name = "label2";
            this.label2.Size = new Size(48, 15);
            this.label2.TabIndex = 59;
            this.label2.Text = "Degree";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(14, 142);
            this.label6.Name = "label6";
            this.label6.Size = new Size(82, 15);
            this.label6.TabIndex = 59;
            this.label6.Text = "Subject Code";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(46, 118);
            this.label4.Name = "label4";
            this.label4.Size = new Size(50, 15);
            this.label4.TabIndex = 59;
            this.label4.Text = "Subject";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(5, 68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(92, 15);
            this.label5.TabIndex = 59;
            this.label5.Text = "Academic Year";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(33, 93);
            this.label7.Name = "label7";
            this.label7.Size = new Size(63, 15);
            this.label7.TabIndex = 59;
            this.label7.Text = "Semester";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.cboLecName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLecName.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboLecName.FormattingEnabled = true;
            this.cboLecName.Location = new Point(98, 14);
            this.cboLecName.Name = "cboLecName";
            this.cboLecName.Size = new Size(385, 23);
            this.cboLecName.TabIndex = 58;
            this.cboLecName.SelectedIndexChanged += new EventHandler(this.cboLecName_SelectedIndexChanged);
            this.cboDegree.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDegree.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboDegree.FormattingEnabled = true;
            this.cboDegree.Location = new Point(98, 39);
            this.cboDegree.Name = "cboDegree";
            this.cboDegree.Size = new Size(385, 23);
            this.cboDegree.TabIndex = 58;
            this.cboDegree.SelectedIndexChanged += new EventHandler(this.cboDegree_SelectedIndexChanged);
            this.cboSubject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSubject.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboSubject.FormattingEnabled = true;
            this.cboSubject.Location = new Point(98, 114);
            this.cboSubject.Name = "cboSubject";
            this.cboSubject.Size = new Size(385, 23);
            this.cboSubject.TabIndex = 58;
            this.cboSubject.SelectedIndexChanged += new EventHandler(this.cboSubject_SelectedIndexChanged);
            this.cboYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboYear.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboYear.FormattingEnabled = true;
            this.cboYear.Location = new Point(98, 64);
            this.cboYear.Name = "cboYear";
            this.cboYear.Size = new Size(198, 23);
            this.cboYear.TabIndex = 58;
            this.cboYear.SelectedIndexChanged += new EventHandler(this.cboSemester_SelectedIndexChanged);
            this.cboSemester.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSemester.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.cboSemester.FormattingEnabled = true;
            this.cboSemester.Location = new Point(98, 89);
            this.cboSemester.Name = "cboSemester";
            this.cboSemester.Size = new Size(198, 23);
            this.cboSemester.TabIndex = 58;
            this.cboSemester.SelectedIndexChanged += new EventHandler(this.cboSemester_SelectedIndexChanged);
            this.btnSave.BackColor = Color.DodgerBlue;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(519, 332);
            this.btnSave.Margin = new Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(83, 25);
            this.btnSave.TabIndex = 59;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnAddnew.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAddnew.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.btnAddnew.ForeColor = Color.Black;
            this.btnAddnew.Location = new Point(550, 426);
            this.btnAddnew.Margin = new Padding(0);
            this.btnAddnew.Name = "btnAddnew";
            this.btnAddnew.Size = new Size(70, 23);
            this.btnAddnew.TabIndex = 66;
            this.btnAddnew.Text = "New";
            this.btnAddnew.UseVisualStyleBackColor = true;
            this.btnAddnew.Click += new EventHandler(this.btnAddnew_Click);
            this.btnDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDelete.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.btnDelete.ForeColor = Color.Black;
            this.btnDelete.Location = new Point(9, 424);
            this.btnDelete.Margin = new Padding(0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(68, 25);
            this.btnDelete.TabIndex = 65;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.pnlAddnew.Anchor = AnchorStyles.None;
            this.pnlAddnew.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAddnew.Controls.Add(this.label10);
            this.pnlAddnew.Controls.Add(this.btnSave);
            this.pnlAddnew.Controls.Add(this.panel3);
            this.pnlAddnew.Controls.Add(this.grpLecAssign);
            this.pnlAddnew.Location = new Point(10, 50);
            this.pnlAddnew.Name = "pnlAddnew";
            this.pnlAddnew.Size = new Size(609, 367);
            this.pnlAddnew.TabIndex = 67;
            this.pnlAddnew.Visible = false;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.DarkRed;
            this.label10.Location = new Point(9, 335);
            this.label10.Name = "label10";
            this.label10.Size = new Size(418, 14);
            this.label10.TabIndex = 60;
            this.label10.Text = "! Important :  Before Save, Make sure the selected lectture name is correct";
            this.panel3.BackColor = Color.FromArgb(0x44, 0x63, 0x90);
            this.panel3.Controls.Add(this.btnx);
            this.panel3.Controls.Add(this.lblH);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Font = new Font("Candara", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(16, 0, 0, 0);
            this.panel3.Size = new Size(607, 25);
            this.panel3.TabIndex = 39;
            this.btnx.Dock = DockStyle.Right;
            this.btnx.FlatAppearance.BorderSize = 0;
            this.btnx.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xe0, 0x43, 0x43);
            this.btnx.FlatStyle = FlatStyle.Flat;
            this.btnx.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnx.ForeColor = Color.White;
            this.btnx.Location = new Point(571, 0);
            this.btnx.Name = "btnx";
            this.btnx.Size = new Size(36, 25);
            this.btnx.TabIndex = 2;
            this.btnx.Text = "X";
            this.btnx.UseVisualStyleBackColor = true;
            this.btnx.Click += new EventHandler(this.btnx_Click);
            this.lblH.Dock = DockStyle.Fill;
            this.lblH.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblH.ForeColor = Color.White;
            this.lblH.Location = new Point(16, 0);
            this.lblH.Name = "lblH";
            this.lblH.Size = new Size(591, 25);
            this.lblH.TabIndex = 1;
            this.lblH.Text = "New Lecture Assign";
            this.lblH.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(16, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(613, 29);
            this.label3.TabIndex = 1;
            this.label3.Text = "Lecture Assign";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Dock = DockStyle.Right;
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xe0, 0x43, 0x43);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclose.ForeColor = Color.White;
            this.btnclose.Location = new Point(593, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(36, 29);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.panel2.BackColor = Color.FromArgb(0x44, 0x63, 0x90);
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Candara", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(16, 0, 0, 0);
            this.panel2.Size = new Size(629, 29);
            this.panel2.TabIndex = 38;
            this.groupBox1.Controls.Add(this.txtSearch);
            this.groupBox1.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.Blue;
            this.groupBox1.Location = new Point(10, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(609, 50);
            this.groupBox1.TabIndex = 68;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Find";
            this.txtSearch.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtSearch.ForeColor = Color.Black;
            this.txtSearch.Location = new Point(7, 20);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(596, 21);
            this.txtSearch.TabIndex = 37;
            this.txtSearch.TextAlign = HorizontalAlignment.Center;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            this.btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnUpdate.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.btnUpdate.ForeColor = Color.Black;
            this.btnUpdate.Location = new Point(462, 426);
            this.btnUpdate.Margin = new Padding(0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(78, 23);
            this.btnUpdate.TabIndex = 69;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(629, 466);
            base.ControlBox = false;
            base.Controls.Add(this.pnlAddnew);
            base.Controls.Add(this.btnUpdate);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.btnAddnew);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.dataGrid_LecAssign);
            base.Controls.Add(this.panel2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "frmLectureAssign";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = " ";
            base.Load += new EventHandler(this.frmLectureAssign_Load);
            ((ISupportInitialize)this.dataGrid_LecAssign).EndInit();
            this.grpLecAssign.ResumeLayout(false);
            this.grpLecAssign.PerformLayout();
            ((ISupportInitialize)this.dataGridLecTimeTable).EndInit();
            this.pnlAddnew.ResumeLayout(false);
            this.pnlAddnew.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Order matters: the inputs are cleared, the combos repopulated and the grid refreshed,
        /// and the caption is reset last so the next Save inserts.
        /// </summary>
        public void LoadCom()
        {
            MC.CMM.ClearControls(this.grpLecAssign);
            CMD.Lc.Lcbo("SELECT DISTINCT Degree FROM tbldegree", this.cboDegree);
            CMD.Lc.Lcbo("SELECT DISTINCT Name FROM tbllecture", this.cboLecName);
            CMD.Lc.Lcbo("SELECT DISTINCT Subject FROM tblsubjectsetup", this.cboSubject);
            CMD.Lc.Lcbo("SELECT DISTINCT Semester FROM tblsubjectsetup", this.cboSemester);
            // The year list comes from student registrations, not from tblsubjectsetup.
            CMD.Lc.Lcbo("SELECT DISTINCT AcadamicYear FROM tblstudentregstration", this.cboYear);
            this.LGAssign();
            this.btnSave.Text = "Save";
        }

        public void LGAssign()
        {
            CMD.fg.FillGrid("SELECT * FROM tbllectureassign", this.dataGrid_LecAssign);
        }

        /// <summary>
        /// Copies the selected row into the inputs by column name. Each column listed must exist in
        /// tbllectureassign, or the lookup throws. With several rows selected, each one overwrites
        /// the last, so only the final row in SelectedRows remains.
        /// </summary>
        public void LoadData()
        {
            foreach (DataGridViewRow row in this.dataGrid_LecAssign.SelectedRows)
            {
                MC.CMM.SetComboText(row.Cells["LecName"].Value.ToString(), this.cboLecName);
                MC.CMM.SetComboText(row.Cells["Degree"].Value.ToString(), this.cboDegree);
                MC.CMM.SetComboText(row.Cells["Semester"].Value.ToString(), this.cboSemester);
                MC.CMM.SetComboText(row.Cells["Subject"].Value.ToString(), this.cboSubject);
                this.txtSbjtCode.Text = row.Cells["SubjectCode"].Value.ToString();
            }
        }

        /// <summary>
        /// Requeries on every keystroke, wrapping the text in % so that "Sm" becomes "%Sm%" and
        /// matches it anywhere in LecName or RegNo. Empty text matches every row.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            List<MySqlParameter> searchParams = new List<MySqlParameter>();
            searchParams.Add(new MySqlParameter("@Search", "%" + txtSearch.Text + "%"));
            CMD.dr.Readerdata("SELECT * FROM tbllectureassign WHERE LecName LIKE @Search OR RegNo LIKE @Search", searchParams);
            DataTable table = new DataTable();
            // The reader is drained into a DataTable before Conreaderclose, so the grid binds to
            // the in-memory copy and not to a closed reader.
            table.Load(CMD.dr.Rread());
            CMD.dr.Conreaderclose();
            dataGrid_LecAssign.DataSource = null; // see MysqlFillGrid: Mono rebinds a filled grid only from no source
            dataGrid_LecAssign.DataSource = table;
        }
    }
}
