/*
 * The main window: each button opens a screen held in MC as a modal dialog, and the window narrows
 * what the user sees every time it becomes visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obnodex;

namespace SolneNex.Forms
{
    /// <summary>
    /// The main window: one panel a section of data/Sections.txt, named after it, with one button
    /// a screen that MC holds, named after its module in data/Module.txt.
    /// </summary>
    public class Main : Form
    {
        private Panel pnlSections;
        private GroupBox grbLecturers;
        private GroupBox grbStudents;
        private GroupBox grbAdministration;
        private Button btnLecture;
        private Button btnLectureAssign;
        private Button btnApplicationForm;
        private Button btnApplicationApprove;
        private Button btnChangePW;
        private Button btnUserMng;
        private Button btnCompany;

        public Main()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each time the window is shown after a login, the user sees only its sections and the
        /// screens of the modules it holds.
        /// </summary>
        private void Main_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding raises this event too, so the checks run only when the window becomes
            // visible.
            if (!this.Visible)
                return;
            this.pnlSections.Show();
            // The section check gets the panel with "grb"; the loop then gives each control in the
            // panel, here the three group boxes, to the sub-section check with "btn".
            VerifyUser.GetSectionAuth(this.pnlSections, "grb", 1);
            foreach (Control section in this.pnlSections.Controls)
                VerifyUser.GetSubSectionAuth(section, "btn", 1);
        }

        /// <summary>
        /// The screen is read from MC when the button is clicked: Main is created first of MC's
        /// screens, before the others exist. The screens close by hiding, after which Mono leaves
        /// the main window disabled, so it is enabled again.
        /// </summary>
        private void Open(Form screen)
        {
            // ShowDialog blocks until the screen hides, so Enabled is set again only after that.
            screen.ShowDialog();
            base.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.pnlSections = new Panel();
            this.grbLecturers = new GroupBox();
            this.grbStudents = new GroupBox();
            this.grbAdministration = new GroupBox();
            this.btnLecture = new Button();
            this.btnLectureAssign = new Button();
            this.btnApplicationForm = new Button();
            this.btnApplicationApprove = new Button();
            this.btnChangePW = new Button();
            this.btnUserMng = new Button();
            this.btnCompany = new Button();
            base.SuspendLayout();
            this.pnlSections.Controls.AddRange(new Control[] { this.grbLecturers, this.grbStudents, this.grbAdministration });
            this.pnlSections.Dock = DockStyle.Fill;
            this.pnlSections.Name = "pnlSections";
            this.grbLecturers.Controls.AddRange(new Control[] { this.btnLecture, this.btnLectureAssign });
            this.grbLecturers.Location = new Point(12, 12);
            this.grbLecturers.Name = "grbLecturers";
            this.grbLecturers.Size = new Size(200, 140);
            this.grbLecturers.Text = "Lecturers";
            this.grbStudents.Controls.AddRange(new Control[] { this.btnApplicationForm, this.btnApplicationApprove, this.btnChangePW });
            this.grbStudents.Location = new Point(224, 12);
            this.grbStudents.Name = "grbStudents";
            this.grbStudents.Size = new Size(200, 140);
            this.grbStudents.Text = "Students";
            this.grbAdministration.Controls.AddRange(new Control[] { this.btnUserMng, this.btnCompany });
            this.grbAdministration.Location = new Point(436, 12);
            this.grbAdministration.Name = "grbAdministration";
            this.grbAdministration.Size = new Size(200, 140);
            this.grbAdministration.Text = "Administration";
            this.btnLecture.Location = new Point(15, 25);
            this.btnLecture.Name = "btnLecture";
            this.btnLecture.Size = new Size(170, 30);
            this.btnLecture.Text = "Lecturers";
            this.btnLecture.Click += (s, e) => this.Open(MC.lec);
            this.btnLectureAssign.Location = new Point(15, 61);
            this.btnLectureAssign.Name = "btnLectureAssign";
            this.btnLectureAssign.Size = new Size(170, 30);
            this.btnLectureAssign.Text = "Lecture Assignment";
            this.btnLectureAssign.Click += (s, e) => this.Open(MC.lecasgn);
            this.btnApplicationForm.Location = new Point(15, 25);
            this.btnApplicationForm.Name = "btnApplicationForm";
            this.btnApplicationForm.Size = new Size(170, 30);
            this.btnApplicationForm.Text = "Application Form";
            this.btnApplicationForm.Click += (s, e) => this.Open(MC.appform);
            this.btnApplicationApprove.Location = new Point(15, 61);
            this.btnApplicationApprove.Name = "btnApplicationApprove";
            this.btnApplicationApprove.Size = new Size(170, 30);
            this.btnApplicationApprove.Text = "Application Approval";
            this.btnApplicationApprove.Click += (s, e) => this.Open(MC.appapr);
            this.btnChangePW.Location = new Point(15, 97);
            this.btnChangePW.Name = "btnChangePW";
            this.btnChangePW.Size = new Size(170, 30);
            this.btnChangePW.Text = "Change Web Password";
            this.btnChangePW.Click += (s, e) => this.Open(MC.cpw);
            this.btnUserMng.Location = new Point(15, 25);
            this.btnUserMng.Name = "btnUserMng";
            this.btnUserMng.Size = new Size(170, 30);
            this.btnUserMng.Text = "Users";
            this.btnUserMng.Click += (s, e) => this.Open(MC.usm);
            this.btnCompany.Location = new Point(15, 61);
            this.btnCompany.Name = "btnCompany";
            this.btnCompany.Size = new Size(170, 30);
            this.btnCompany.Text = "Company";
            this.btnCompany.Click += (s, e) => this.Open(MC.comp);
            base.Controls.Add(this.pnlSections);
            base.ClientSize = new Size(800, 500);
            base.Name = "Main";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.WindowState = FormWindowState.Maximized;
            this.Text = "SolneNex";
            base.VisibleChanged += new EventHandler(this.Main_VisibleChanged);
            base.ResumeLayout(false);
        }
    }
}
