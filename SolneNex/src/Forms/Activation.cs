/*
 * A dialog that refuses an empty or all-space key with a message. Otherwise it passes the trimmed
 * key, MC.ProductID as text, and Client or Server (from the check box) to LicenseController.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolneNex.Sys;

namespace SolneNex.Forms
{
    /// <summary>
    /// Takes a product key and registers it through LicenseController; closes with OK only when
    /// the key is accepted.
    /// </summary>
    public class Activation : Form, ILicense
    {
        private Label label1;
        private TextBox txtKey;
        private CheckBox chkClient;
        private Button btnActivate;
        private Button btnclose;

        public Activation()
        {
            this.InitializeComponent();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (this.txtKey.Text.Trim() == "")
            {
                MC.CMM.UMessageBox("Enter the Product Key", 2);
            }
            else if (LicenseController.Instance.RegisterLicense(this.txtKey.Text.Trim(), MC.ProductID.ToString(), this.chkClient.Checked ? "Client" : "Server"))
            {
                MC.CMM.UMessageBox("Product Activated", 1);
                // Setting DialogResult closes a dialog shown with ShowDialog and returns OK. A
                // refused key leaves the dialog open for another try.
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            // Cancel closes the dialog the same way, with a result the caller can tell apart from
            // OK.
            base.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// AcceptButton lets Enter in the key box press Activate.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtKey = new TextBox();
            this.chkClient = new CheckBox();
            this.btnActivate = new Button();
            this.btnclose = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Product Key";
            this.txtKey.Location = new Point(100, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new Size(260, 20);
            this.chkClient.AutoSize = true;
            this.chkClient.Location = new Point(100, 40);
            this.chkClient.Name = "chkClient";
            this.chkClient.Text = "Client installation";
            this.btnActivate.Location = new Point(184, 70);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new Size(85, 25);
            this.btnActivate.Text = "Activate";
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnclose.Location = new Point(275, 70);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(85, 25);
            this.btnclose.Text = "Close";
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            base.AcceptButton = this.btnActivate;
            base.ClientSize = new Size(375, 108);
            base.Controls.AddRange(new Control[] { this.label1, this.txtKey, this.chkClient, this.btnActivate, this.btnclose });
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "Activation";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Activation";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
