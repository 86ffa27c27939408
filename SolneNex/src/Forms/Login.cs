/*
 * Setting DialogResult closes the form when it is shown modally, so the caller of ShowDialog gets
 * OK only after a checked login and Cancel from Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Obnodex;

namespace SolneNex.Forms
{
    /// <summary>
    /// Checks the user with VerifyUser and loads the user's privileges; closes with OK on success.
    /// </summary>
    public class Login : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtUser;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnclose;

        public Login()
        {
            this.InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Blank fields are stopped here, so VerifyUser is never asked about an empty name or
            // password.
            if (this.txtUser.Text == "" || this.txtPassword.Text == "")
            {
                MC.CMM.UMessageBox("Enter User Name and Password", 2);
            }
            else if (!VerifyUser.IsExist(this.txtUser.Text, this.txtPassword.Text))
            {
                MC.CMM.UMessageBox("Invalid User Name or Password", 3);
                // Only the password is cleared, which leaves the name in place for another try.
                this.txtPassword.Clear();
            }
            else
            {
                // Privileges load before OK is set, so they are ready when the dialog returns.
                VerifyUser.GetAllAuth();
                this.txtPassword.Clear();
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnclose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "User Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 43);
            this.label2.Text = "Password";
            this.txtUser.Location = new Point(90, 12);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(180, 20);
            this.txtPassword.Location = new Point(90, 40);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(180, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnLogin.Location = new Point(94, 72);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(85, 25);
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnclose.Location = new Point(185, 72);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(85, 25);
            this.btnclose.Text = "Close";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            base.AcceptButton = this.btnLogin;
            base.ClientSize = new Size(285, 110);
            base.Controls.AddRange(new Control[] { this.label1, this.label2, this.txtUser, this.txtPassword, this.btnLogin, this.btnclose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "Login";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
