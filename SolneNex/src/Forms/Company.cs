/*
 * Edits the company details. The constructor creates a CompanyController with this form, and
 * SetController stores the controller it is given. Each showing has the controller fill the fields
 * through UpdateView. Save and Update each clear CMD's queue, have the controller queue its
 * statements, run them with CMD.Execute, then confirm and refresh the fields. Close only hides the
 * form, so the next showing reloads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolneNex.Sys;

namespace SolneNex.Forms
{
    /// <summary>
    /// The company record (tblCompany), shown, saved and updated through CompanyController; the
    /// logo is picked from a file.
    /// </summary>
    public class Company : Form, ICompany
    {
        private CompanyController _controller;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtCompanyName;
        private TextBox txtAddress1;
        private TextBox txtAddress2;
        private TextBox txtEmail;
        private TextBox txtWeb;
        private TextBox txtTP;
        private PictureBox pbLogo;
        private Button btnLogo;
        private Button btnSave;
        private Button btnUpdate;
        private Button btnclose;

        public Company()
        {
            this.InitializeComponent();
            // The created controller is not stored by this line; _controller is set only through
            // SetController.
            new CompanyController(this);
        }

        /// <summary>
        /// new hides Control.CompanyName, which reports the application's company. Code holding
        /// this form as a Form or Control still reaches the base property, not the text box.
        /// </summary>
        public new string CompanyName { get { return this.txtCompanyName.Text; } set { this.txtCompanyName.Text = value; } }
        public string Address1 { get { return this.txtAddress1.Text; } set { this.txtAddress1.Text = value; } }
        public string Address2 { get { return this.txtAddress2.Text; } set { this.txtAddress2.Text = value; } }
        public string Email { get { return this.txtEmail.Text; } set { this.txtEmail.Text = value; } }
        public string Web { get { return this.txtWeb.Text; } set { this.txtWeb.Text = value; } }
        public string TP { get { return this.txtTP.Text; } set { this.txtTP.Text = value; } }
        public Image Logo { get { return this.pbLogo.Image; } set { this.pbLogo.Image = value; } }

        public void SetController(CompanyController companyController)
        {
            _controller = companyController;
        }

        private void Company_VisibleChanged(object sender, EventArgs e)
        {
            if (base.Visible)
                this._controller.UpdateView();
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            // The filter limits the dialog to the five listed image extensions. On Cancel the logo
            // is left unchanged.
            MC.opd.Filter = "image files(*.jpg; *.jpeg; *.png; *.gif; *.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp";
            if (MC.opd.ShowDialog() == DialogResult.OK)
                this.Logo = Image.FromFile(MC.opd.FileName);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // If Execute throws, the message and the refresh are skipped. On success the fields
            // are reloaded, so they show what was written.
            SolneNex.Common.CMD.Cleardatalist();
            this._controller.Save();
            SolneNex.Common.CMD.Execute();
            MC.CMM.UMessageBox("Company Details Saved", 1);
            this._controller.UpdateView();
        }

        /// <summary>
        /// Update writes the shared model, so the form is read into it first.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            SolneNex.Common.CMD.Cleardatalist();
            this._controller.UpdateModelViewData(this);
            this._controller.Update();
            SolneNex.Common.CMD.Execute();
            MC.CMM.UMessageBox("Company Details Updated", 1);
            this._controller.UpdateView();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Hiding keeps this instance, so VisibleChanged reloads the record at the next
            // showing.
            base.Hide();
        }

        /// <summary>
        /// The loop pairs labels[i] with boxes[i] in rows 28 pixels apart, so the box order must
        /// follow the names. For example, Telephone is row 3, with its box at y = 12 + 28·3 = 96,
        /// ahead of Email and Web.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtCompanyName = new TextBox();
            this.txtAddress1 = new TextBox();
            this.txtAddress2 = new TextBox();
            this.txtEmail = new TextBox();
            this.txtWeb = new TextBox();
            this.txtTP = new TextBox();
            this.pbLogo = new PictureBox();
            this.btnLogo = new Button();
            this.btnSave = new Button();
            this.btnUpdate = new Button();
            this.btnclose = new Button();
            base.SuspendLayout();
            Label[] labels = { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6 };
            TextBox[] boxes = { this.txtCompanyName, this.txtAddress1, this.txtAddress2, this.txtTP, this.txtEmail, this.txtWeb };
            string[] names = { "Company Name", "Address 1", "Address 2", "Telephone", "Email", "Web" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Location = new Point(12, 15 + 28 * i);
                labels[i].Text = names[i];
                boxes[i].Location = new Point(110, 12 + 28 * i);
                boxes[i].Size = new Size(260, 20);
            }
            this.pbLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pbLogo.Location = new Point(385, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(140, 140);
            this.pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnLogo.Location = new Point(385, 158);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new Size(140, 25);
            this.btnLogo.Text = "Logo...";
            this.btnLogo.Click += new EventHandler(this.btnLogo_Click);
            this.btnSave.Location = new Point(258, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 25);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnUpdate.Location = new Point(349, 200);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(85, 25);
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            this.btnclose.Location = new Point(440, 200);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(85, 25);
            this.btnclose.Text = "Close";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            base.ClientSize = new Size(540, 237);
            base.Controls.AddRange(labels);
            base.Controls.AddRange(boxes);
            base.Controls.AddRange(new Control[] { this.pbLogo, this.btnLogo, this.btnSave, this.btnUpdate, this.btnclose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "Company";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Company";
            base.VisibleChanged += new EventHandler(this.Company_VisibleChanged);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
