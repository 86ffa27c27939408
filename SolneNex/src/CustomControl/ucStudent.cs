/*
 * A drop-down of registration numbers, filled at Load from StudentMasterController, above two
 * labels for the name with surname and for the academic year. Only a user's pick in the list
 * fetches a student by number and raises studentselev.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.CustomControl
{
    /// <summary>
    /// Picks a student: the registration numbers come from StudentMasterController, and choosing
    /// one loads that student and raises studentselev. Setting objStudent only shows it.
    /// </summary>
    class ucStudent : UserControl
    {
        public event Action<StudentMaster> studentselev;
        private StudentMaster _objStudent;
        private ComboBox cboRegNo;
        private Label lblName;
        private Label lblYear;

        public ucStudent()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cboRegNo = new ComboBox();
            lblName = new Label();
            lblYear = new Label();
            SuspendLayout();
            cboRegNo.DropDownStyle = ComboBoxStyle.DropDownList;
            cboRegNo.Location = new Point(5, 5);
            cboRegNo.Name = "cboRegNo";
            cboRegNo.Size = new Size(200, 23);
            cboRegNo.SelectionChangeCommitted += new EventHandler(cboRegNo_SelectionChangeCommitted);
            lblName.AutoSize = true;
            lblName.Location = new Point(5, 38);
            lblName.Name = "lblName";
            lblYear.AutoSize = true;
            lblYear.Location = new Point(5, 63);
            lblYear.Name = "lblYear";
            Controls.Add(cboRegNo);
            Controls.Add(lblName);
            Controls.Add(lblYear);
            Name = "ucStudent";
            Size = new Size(730, 98);
            Load += new EventHandler(ucStudent_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        public StudentMaster objStudent
        {
            get { return _objStudent; }
            set
            {
                _objStudent = value;
                cboRegNo.Text = value == null ? "" : value.RegNo;
                // A null student blanks all three displays; otherwise Name and SureName are joined
                // with one space.
                lblName.Text = value == null ? "" : value.Name + " " + value.SureName;
                lblYear.Text = value == null ? "" : value.AcademicYear;
            }
        }

        private void ucStudent_Load(object sender, EventArgs e)
        {
            cboRegNo.Items.Clear();
            foreach (StudentMaster st in StudentMasterController.Instance.GetList())
                cboRegNo.Items.Add(st.RegNo);
            // A student set before the list was loaded is shown now.
            objStudent = _objStudent;
        }

        private void cboRegNo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user's choice, not when objStudent sets
            // Text, so assigning a student from code does not raise studentselev.
            objStudent = StudentMasterController.Instance.GetModelByRegNo(cboRegNo.SelectedItem.ToString());
            // The null check skips raising the event when no handler is attached.
            if (studentselev != null) studentselev(objStudent);
        }
    }
}
