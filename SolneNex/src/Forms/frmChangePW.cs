/*
 * Lets an operator look up a web user by user ID, see that user's registration number and name,
 * and set a new password for them. Pressing Enter in the ID box fills the read-only Reg No and
 * Name boxes. Save validates the input, asks for confirmation, writes the password by registration
 * number, and sends a notification mail. It then clears the input boxes and reloads the grid of
 * users through LoadCom.
 */
namespace SolneNex.Forms
{
    using MySql.Data.MySqlClient;
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing;
    using System.Net.Mail;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmChangePW : Form
    {
        public Button btnSave;
        private Button btnclose;
        public DataGridView dataGrid_ChangedPW;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label6;
        private Panel panel2;
        private TextBox txtID;
        private TextBox txtName;
        private TextBox txtpw;
        private TextBox txtRegno;

        public frmChangePW()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hiding rather than closing keeps this instance and its field values, so it can be shown
        /// again.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            try
            {
                base.Hide();
            }
            catch (Exception exception)
            {
                MC.Errd.setmsg(exception.Message, this.Name, sender as Control, MC._client);
            }
        }

        /// <summary>
        /// The checks run in order (empty ID, empty password, unknown user, declined confirmation),
        /// and each one stops before anything is written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtID.Text == "")
            {
                MC.CMM.UMessageBox("Enter User ID to Change Password", 2);
            }
            else if (this.txtpw.Text == "")
            {
                MC.CMM.UMessageBox("Enter Password to Change", 2);
            }
            else if (!MC.CMM.IsExist("tblwebuser", "Username", this.txtID.Text))
            {
                MC.CMM.UMessageBox("User ID Not Found", 2);
            }
            else if (MC.CMM.UMessageBoxC("Are You Sure To Change Password"))
            {
                // RegNo is read again from the typed ID, so saving works even if the Enter lookup
                // was never run or the ID was edited after it.
                this.txtRegno.Text = MC.CMM.Getvalue("tblwebuser", "RegNo", "Username", this.txtID.Text);
                CMD.tblwebuserUpdate(this.txtpw.Text, "0", this.txtRegno.Text);
                MailMessage message = new MailMessage("service@mail.example", "admin@mail.example");
                SmtpClient client = new SmtpClient {
                    Port = 25,
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    EnableSsl = true,
                    Host = "smtp.gmail.com"
                };
                message.Subject = "New Password ";
                message.Body = "This Is Your New Login Password For Vellevio Online Service: '" + this.txtpw.Text + "'.";
                // A mail failure is only reported; the password update has already run and the
                // success message still follows.
                try
                {
                    client.Send(message);
                }
                catch (Exception exception)
                {
                    MC.Errd.setmsg(exception.Message, this.Name, sender as Control, MC._client);
                }
                MC.CMM.UMessageBox("Password Changed", 1);
                this.LoadCom();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.btnclose = new Button();
            this.label3 = new Label();
            this.label6 = new Label();
            this.txtID = new TextBox();
            this.txtpw = new TextBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.btnSave = new Button();
            this.label4 = new Label();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.txtRegno = new TextBox();
            this.dataGrid_ChangedPW = new DataGridView();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.dataGrid_ChangedPW).BeginInit();
            base.SuspendLayout();
            this.panel2.BackColor = Color.FromArgb(0x44, 0x63, 0x90);
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Candara", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(16, 0, 0, 0);
            this.panel2.Size = new Size(508, 29);
            this.panel2.TabIndex = 41;
            this.btnclose.Dock = DockStyle.Right;
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(0xe0, 0x43, 0x43);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnclose.ForeColor = Color.White;
            this.btnclose.Location = new Point(472, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(36, 29);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(16, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(492, 29);
            this.label3.TabIndex = 1;
            this.label3.Text = "Change Password";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label6.Location = new Point(52, 14);
            this.label6.Name = "label6";
            this.label6.Size = new Size(48, 15);
            this.label6.TabIndex = 43;
            this.label6.Text = "User ID";
            this.txtID.BackColor = Color.White;
            this.txtID.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtID.Location = new Point(102, 11);
            this.txtID.MaxLength = 10;
            this.txtID.Name = "txtID";
            this.txtID.Size = new System.Drawing.Size(281, 21);
            this.txtID.TabIndex = 45;
            this.txtID.TextAlign = HorizontalAlignment.Center;
            this.txtID.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            this.txtpw.BackColor = Color.LightGoldenrodYellow;
            this.txtpw.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtpw.Location = new Point(102, 80);
            this.txtpw.MaxLength = 10;
            this.txtpw.Name = "txtpw";
            this.txtpw.PasswordChar = '*';
            this.txtpw.Size = new System.Drawing.Size(281, 22);
            this.txtpw.TabIndex = 45;
            this.txtpw.TextAlign = HorizontalAlignment.Center;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(7, 83);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 15);
            this.label1.TabIndex = 43;
            this.label1.Text = "New Password";
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtpw);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.txtRegno);
            this.groupBox1.Controls.Add(this.txtID);
            this.groupBox1.Location = new Point(9, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 110);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.btnSave.BackColor = Color.DodgerBlue;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.Location = new Point(403, 79);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(81, 23);
            this.btnSave.TabIndex = 46;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(60, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(40, 15);
            this.label4.TabIndex = 43;
            this.label4.Text = "Name";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(53, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 15);
            this.label2.TabIndex = 43;
            this.label2.Text = "Reg No";
            this.txtName.BackColor = Color.White;
            this.txtName.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtName.Location = new Point(102, 57);
            this.txtName.MaxLength = 10;
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(281, 21);
            this.txtName.TabIndex = 45;
            this.txtName.TextAlign = HorizontalAlignment.Center;
            this.txtName.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            this.txtRegno.BackColor = Color.White;
            this.txtRegno.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtRegno.Location = new Point(102, 34);
            this.txtRegno.MaxLength = 10;
            this.txtRegno.Name = "txtRegno";
            this.txtRegno.ReadOnly = true;
            this.txtRegno.Size = new System.Drawing.Size(281, 21);
            this.txtRegno.TabIndex = 45;
            this.txtRegno.TextAlign = HorizontalAlignment.Center;
            this.txtRegno.KeyDown += new KeyEventHandler(this.txtID_KeyDown);
            this.dataGrid_ChangedPW.AllowUserToAddRows = false;
            this.dataGrid_ChangedPW.AllowUserToDeleteRows = false;
            this.dataGrid_ChangedPW.AllowUserToResizeColumns = false;
            this.dataGrid_ChangedPW.AllowUserToResizeRows = false;
            style.BackColor = Color.Lavender;
            this.dataGrid_ChangedPW.AlternatingRowsDefaultCellStyle = style;
            this.dataGrid_ChangedPW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGrid_ChangedPW.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGrid_ChangedPW.BackgroundColor = Color.White;
            this.dataGrid_ChangedPW.BorderStyle = BorderStyle.Fixed3D;
            this.dataGrid_ChangedPW.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dataGrid_ChangedPW.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style2.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style2.ForeColor = Color.White;
            style2.SelectionBackColor = SystemColors.InactiveCaption;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGrid_ChangedPW.ColumnHeadersDefaultCellStyle = style2;
            this.dataGrid_ChangedPW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_ChangedPW.Cursor = Cursors.Default;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = SystemColors.Window;
            style3.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.FromArgb(0x33, 0x99, 0xff);
            style3.SelectionForeColor = Color.White;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGrid_ChangedPW.DefaultCellStyle = style3;
            this.dataGrid_ChangedPW.EnableHeadersVisualStyles = false;
            this.dataGrid_ChangedPW.Location = new Point(10, 161);
            this.dataGrid_ChangedPW.Name = "dataGrid_ChangedPW";
            this.dataGrid_ChangedPW.ReadOnly = true;
            this.dataGrid_ChangedPW.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.FromArgb(0x4b, 0x4b, 0x4b);
            style4.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            style4.ForeColor = SystemColors.WindowText;
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = SystemColors.HighlightText;
            style4.WrapMode = DataGridViewTriState.True;
            this.dataGrid_ChangedPW.RowHeadersDefaultCellStyle = style4;
            this.dataGrid_ChangedPW.RowHeadersWidth = 18;
            this.dataGrid_ChangedPW.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid_ChangedPW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_ChangedPW.Size = new System.Drawing.Size(490, 6);
            this.dataGrid_ChangedPW.TabIndex = 49;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(508, 148);
            base.ControlBox = false;
            base.Controls.Add(this.dataGrid_ChangedPW);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.panel2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmChangePW";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = @" ";
            this.panel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize) this.dataGrid_ChangedPW).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Clears every control in the group box, including ID, password, name and reg no, then
        /// refills the grid from tblwebuser.
        /// </summary>
        public void LoadCom()
        {
            MC.CMM.ClearControls(this.groupBox1);
            CMD.fg.FillGrid("SELECT RegNo,Username,Password FROM tblwebuser ", this.dataGrid_ChangedPW);
        }

        /// <summary>
        /// The KeyDown handler is also attached to the Name and Reg No boxes, but it always looks
        /// up the text in the ID box, and it acts only on Enter.
        /// </summary>
        private void txtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (MC.CMM.IsExist("SELECT Username FROM tblwebuser WHERE Username LIKE '" + MySqlHelper.EscapeString(this.txtID.Text) + "' "))
                {
                    CMD.dr.Readerdata("SELECT RegNo, Type FROM tblwebuser WHERE Username LIKE '" + MySqlHelper.EscapeString(this.txtID.Text) + "'", null);
                    // If several rows match, each one overwrites the boxes, so the last row read
                    // wins.
                    while (CMD.dr.Rread().Read())
                    {
                        this.txtRegno.Text = CMD.dr.Rread()["RegNo"].ToString();
                        MC._av = CMD.dr.Rread()["Type"].ToString();
                    }
                    CMD.dr.Conreaderclose();
                    // The type value is written only inside the loop above, so if no row was read
                    // it keeps whatever value it held before. A "Student" type takes its name from
                    // the registration table, with surname and name joined by a space; any other
                    // type reads Name from tbllecture.
                    if (MC._av == @"Student")
                    {
                        CMD.dr.Readerdata("SELECT SName, Name FROM tblstudentregstration WHERE RegNo LIKE '" + MySqlHelper.EscapeString(this.txtRegno.Text) + "'", null);
                        while (CMD.dr.Rread().Read())
                        {
                            this.txtName.Text = CMD.dr.Rread()["SName"].ToString() + " " + CMD.dr.Rread()["Name"].ToString();
                        }
                        CMD.dr.Conreaderclose();
                    }
                    else
                    {
                        this.txtName.Text = MC.CMM.Getvalue("SELECT Name FROM tbllecture WHERE RegNo LIKE '" + MySqlHelper.EscapeString(this.txtRegno.Text) + "'");
                    }
                }
                else
                {
                    MC.CMM.UMessageBox("User ID Not Found", 2);
                }
            }
        }
    }
}
