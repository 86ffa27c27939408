/*
 * Manages user accounts on one dialog. Each time the dialog is shown, it clears the inputs and
 * refills the module grid and the section list from tblModule and tblSections. Pressing Enter in
 * the user name box then fills the boxes, ticks and checks for that name from tblUser,
 * tblUserPrivilege and tblUserSections. Add, Update and Delete each pass through Ready, queue
 * their statements on CMD, and hand over to Run, which calls CMD.Execute and reports the outcome.
 * Every read goes through the one static Datareader and is closed with Conreaderclose before the
 * next read opens.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;

namespace Obnodex
{
    /// <summary>
    /// Adds, updates and deletes a user, with the user's module rights (tblModule) and sections
    /// (tblSections), through the statements that CMD queues.
    /// </summary>
    public partial class UserMng : Form
    {
        /// <summary>
        /// Static, so every UserMng instance reads through this one Datareader; the methods here
        /// never keep two reads open on it at once.
        /// </summary>
        public static SQLdr.Datareader dr = new SQLdr.Datareader();
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private NumericUpDown nudAuthority;
        private TextBox txtPIN;
        private DataGridView dgvModule;
        private CheckedListBox clbSections;
        private Button btnAdd;
        private Button btnUpdate;
        private Button btnDelete;
        private Button btnclose;

        public UserMng()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The screen opens empty. Modules and sections are read at each opening, since the login
        /// registers them.
        /// </summary>
        private void UserMng_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the Close button hides the form, so only a showing
            // resets and reloads.
            if (!this.Visible)
                return;
            this.txtUsername.Clear();
            this.txtPassword.Clear();
            this.nudAuthority.Value = 0;
            this.txtPIN.Clear();
            // The rows are cleared before reloading, so modules are not listed twice on a second
            // showing. Each new row fills the four grid columns: the module name, then three false
            // ticks.
            this.dgvModule.Rows.Clear();
            dr.Readerdata("SELECT Module FROM tblModule");
            while (dr.Rread().Read())
                this.dgvModule.Rows.Add(dr.Rread()["Module"].ToString(), false, false, false);
            dr.Conreaderclose();
            this.clbSections.Items.Clear();
            dr.Readerdata("SELECT Sections FROM tblSections");
            while (dr.Rread().Read())
                this.clbSections.Items.Add(dr.Rread()["Sections"].ToString());
            dr.Conreaderclose();
        }

        /// <summary>
        /// Enter in the user name box loads that user: password, PIN, authority, the ticks of the
        /// modules it holds and its sections.
        /// </summary>
        private void txtUsername_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // Only the user name parameter is bound. If several rows match, the last one read
            // fills the boxes.
            dr.Readerdata("SELECT * FROM tblUser WHERE Username = ?", this.UserPara());
            while (dr.Rread().Read())
            {
                this.txtPassword.Text = dr.Rread()["Password"].ToString();
                this.txtPIN.Text = dr.Rread()["PIN"].ToString();
                this.nudAuthority.Value = Convert.ToDecimal(dr.Rread()["Authority"]);
            }
            dr.Conreaderclose();
            foreach (DataGridViewRow row in this.dgvModule.Rows)
            {
                // The ticks are reset first, so a module with no privilege row for this user shows
                // unticked rather than keeping the previous user's values.
                row.Cells[1].Value = row.Cells[2].Value = row.Cells[3].Value = false;
                // UserPara puts the user name before the module, matching the order of the two ?
                // markers, which ODBC binds by position. One read is opened and closed for each
                // grid row.
                dr.Readerdata("SELECT * FROM tblUserPrivilege WHERE Username = ? AND Module = ?", this.UserPara(row.Cells[0].Value));
                while (dr.Rread().Read())
                {
                    row.Cells[1].Value = Convert.ToBoolean(dr.Rread()["Save"]);
                    row.Cells[2].Value = Convert.ToBoolean(dr.Rread()["Update"]);
                    row.Cells[3].Value = Convert.ToBoolean(dr.Rread()["Delete"]);
                }
                dr.Conreaderclose();
            }
            // Sections are matched by their text. For example, if the user holds Admin and Stores,
            // those two items are checked and every other item is unchecked.
            List<string> sections = this.Held("SELECT Sections FROM tblUserSections WHERE Username = ?");
            for (int i = 0; i < this.clbSections.Items.Count; i++)
                this.clbSections.SetItemChecked(i, sections.Contains(this.clbSections.Items[i].ToString()));
        }

        /// <summary>
        /// The user name box as the first parameter, then any other values.
        /// </summary>
        private List<OdbcParameter> UserPara(params object[] values)
        {
            // Because ODBC parameters are positional, the user name always binds to the first ?,
            // and any extra values follow in the order given.
            List<OdbcParameter> para = new List<OdbcParameter> { new OdbcParameter("?", this.txtUsername.Text) };
            foreach (object value in values)
                para.Add(new OdbcParameter("?", value));
            return para;
        }

        /// <summary>
        /// The first column of the user's rows that sql reads.
        /// </summary>
        private List<string> Held(string sql)
        {
            // Returns an empty list when the user has no rows. The sql must have exactly one ?,
            // because only the user name is bound.
            List<string> held = new List<string>();
            dr.Readerdata(sql, this.UserPara());
            while (dr.Rread().Read())
                held.Add(dr.Rread()[0].ToString());
            dr.Conreaderclose();
            return held;
        }

        /// <summary>
        /// Queues the grid's ticks and the checked sections: a module row the user holds is
        /// updated; a module it does not hold gets a row when at least one of its ticks is set, and
        /// a checked section the user does not hold gets a row.
        /// </summary>
        private void Rights()
        {
            // Both lists are read before anything is queued, so the choice between update and
            // insert follows the stored rows, not the statements this click adds.
            List<string> modules = this.Held("SELECT Module FROM tblUserPrivilege WHERE Username = ?");
            List<string> sections = this.Held("SELECT Sections FROM tblUserSections WHERE Username = ?");
            // A held module is updated even when all its ticks are cleared, so its row stays as
            // 0,0,0. A module that is not held, with Save and Delete ticked, sums 1+0+1 = 2 and is
            // inserted.
            foreach (DataGridViewRow row in this.dgvModule.Rows)
                if (modules.Contains(row.Cells[0].Value.ToString()))
                    CMD.tblUserPrivilegeUpdate(Tick(row, 1), Tick(row, 2), Tick(row, 3), row.Cells[0].Value.ToString(), this.txtUsername.Text);
                else if (Tick(row, 1) + Tick(row, 2) + Tick(row, 3) > 0)
                    CMD.tblUserPrivilegeInsert(this.txtUsername.Text, row.Cells[0].Value.ToString(), Tick(row, 1), Tick(row, 2), Tick(row, 3));
            // Only checked sections that the user does not already hold are queued, so no held
            // section is inserted a second time.
            foreach (object item in this.clbSections.CheckedItems)
                if (!sections.Contains(item.ToString()))
                    CMD.tblUserSectionsInsert(this.txtUsername.Text, item.ToString());
        }

        /// <summary>
        /// Gives 1 for a ticked cell and 0 otherwise; Convert.ToBoolean turns a null cell value
        /// into false.
        /// </summary>
        private static byte Tick(DataGridViewRow row, int col)
        {
            return Convert.ToByte(Convert.ToBoolean(row.Cells[col].Value));
        }

        /// <summary>
        /// Runs the queued statements as one transaction and tells the outcome.
        /// </summary>
        private void Run(string done)
        {
            // If Execute throws, the exception text is shown instead of done, and the inputs stay
            // as they are for another try.
            try
            {
                CMD.Execute();
                MessageBox.Show(done, "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private bool Ready()
        {
            // Commits the cell being edited, so a tick clicked just before the button press is
            // seen by Rights.
            this.dgvModule.EndEdit();
            // The queue is cleared on every press, before the name check, so an empty name returns
            // with nothing queued.
            CMD.Cleardatalist();
            if (this.txtUsername.Text != "")
                return true;
            MessageBox.Show("Enter User Name", "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!this.Ready())
                return;
            // The tblUser row is queued ahead of the rights rows. The authority is cast from the
            // spinner's decimal, which holds whole numbers from 0 to 255.
            CMD.tblUserInsert(this.txtUsername.Text, this.txtPassword.Text, (int)this.nudAuthority.Value, this.txtPIN.Text);
            this.Rights();
            this.Run("User Added");
        }

        /// <summary>
        /// Writes the password, the PIN, the grid's ticks and the checked sections.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (!this.Ready())
                return;
            CMD.tblUserUpdate(this.txtPassword.Text, this.txtPIN.Text, this.txtUsername.Text);
            this.Rights();
            this.Run("User Updated");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Ready runs first, so the question is asked only for a non-empty name. Any answer
            // other than Yes executes nothing.
            if (!this.Ready() || MessageBox.Show("Delete the user " + this.txtUsername.Text + "?", "Contoso", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            CMD.tblUserDelete(this.txtUsername.Text);
            this.Run("User Deleted");
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the same instance can be shown again and VisibleChanged
            // reloads it.
            base.Hide();
        }

        /// <summary>
        /// The column order set here fixes the indexes 0 to 3 that the rest of the form uses. The
        /// spinner's Maximum of 255 bounds the authority.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.nudAuthority = new NumericUpDown();
            this.txtPIN = new TextBox();
            this.dgvModule = new DataGridView();
            this.clbSections = new CheckedListBox();
            this.btnAdd = new Button();
            this.btnUpdate = new Button();
            this.btnDelete = new Button();
            this.btnclose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "User Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Text = "Password";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(290, 15);
            this.label3.Text = "Authority";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(290, 43);
            this.label4.Text = "PIN";
            this.txtUsername.Location = new Point(90, 12);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(180, 20);
            this.txtUsername.KeyDown += new KeyEventHandler(this.txtUsername_KeyDown);
            this.txtPassword.Location = new Point(90, 40);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(180, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.nudAuthority.Location = new Point(360, 12);
            this.nudAuthority.Maximum = 255;
            this.nudAuthority.Name = "nudAuthority";
            this.nudAuthority.Size = new Size(60, 20);
            this.txtPIN.Location = new Point(360, 40);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.Size = new Size(100, 20);
            this.dgvModule.AllowUserToAddRows = false;
            this.dgvModule.AllowUserToDeleteRows = false;
            this.dgvModule.Columns.Add(new DataGridViewTextBoxColumn { Name = "Module", HeaderText = "Module", ReadOnly = true, Width = 160 });
            this.dgvModule.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Save", HeaderText = "Save", Width = 60 });
            this.dgvModule.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Update", HeaderText = "Update", Width = 60 });
            this.dgvModule.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Delete", HeaderText = "Delete", Width = 60 });
            this.dgvModule.Location = new Point(12, 72);
            this.dgvModule.Name = "dgvModule";
            this.dgvModule.RowHeadersVisible = false;
            this.dgvModule.Size = new Size(360, 250);
            this.clbSections.CheckOnClick = true;
            this.clbSections.Location = new Point(384, 72);
            this.clbSections.Name = "clbSections";
            this.clbSections.Size = new Size(160, 250);
            this.btnAdd.Location = new Point(186, 334);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(85, 25);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnUpdate.Location = new Point(277, 334);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(85, 25);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnDelete.Location = new Point(368, 334);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 25);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnclose.Location = new Point(459, 334);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(85, 25);
            this.btnclose.Text = "Close";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            base.ClientSize = new Size(556, 371);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.txtUsername, this.txtPassword, this.nudAuthority, this.txtPIN, this.dgvModule, this.clbSections, this.btnAdd, this.btnUpdate, this.btnDelete, this.btnclose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "UserMng";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Users";
            base.VisibleChanged += new EventHandler(this.UserMng_VisibleChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
