using System;
using System.Windows.Forms;

namespace SolneNex.Forms
{
    /// <summary>
    /// The main window: its menu opens the screens that MC holds, one section a menu.
    /// </summary>
    public class Main : Form
    {
        private MenuStrip menuStrip1;

        public Main()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The screen is read from MC when the item is clicked: Main is created first of MC's
        /// screens, before the others exist. The screens close by hiding, after which Mono leaves
        /// the main window disabled, so it is enabled again.
        /// </summary>
        private void AddItem(ToolStripMenuItem section, string text, Func<Form> screen)
        {
            section.DropDownItems.Add(text, null, (s, e) => { screen().ShowDialog(); base.Enabled = true; });
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            ToolStripMenuItem mnuLecturers = new ToolStripMenuItem("Lecturers");
            ToolStripMenuItem mnuStudents = new ToolStripMenuItem("Students");
            ToolStripMenuItem mnuAdministration = new ToolStripMenuItem("Administration");
            this.AddItem(mnuLecturers, "Lecturers", () => MC.lec);
            this.AddItem(mnuLecturers, "Lecture Assignment", () => MC.lecasgn);
            this.AddItem(mnuStudents, "Application Form", () => MC.appform);
            this.AddItem(mnuStudents, "Application Approval", () => MC.appapr);
            this.AddItem(mnuStudents, "Change Web Password", () => MC.cpw);
            this.AddItem(mnuAdministration, "Users", () => MC.usm);
            this.AddItem(mnuAdministration, "Company", () => MC.comp);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { mnuLecturers, mnuStudents, mnuAdministration });
            base.Controls.Add(this.menuStrip1);
            base.MainMenuStrip = this.menuStrip1;
            base.ClientSize = new System.Drawing.Size(800, 500);
            base.Name = "Main";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.WindowState = FormWindowState.Maximized;
            this.Text = "SolneNex";
        }
    }
}
