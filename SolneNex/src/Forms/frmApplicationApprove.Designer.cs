using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.Forms
{
    partial class frmApplicationApprove : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Panel panel2;
        private Button btnclose;
        private Label label3;
        public DataGridView dataGridApplication;
        public Button btnApprove;
        private Button btnLoad;
        public Button btReject;
        private GroupBox groupBox1;
        private RadioButton rdoApproved;
        private RadioButton rdoNew;
        private RadioButton rdoAll;
        private RadioButton rdoRejected;
        private GroupBox groupBox2;
        private TextBox txtSearch;
        private TextBox txtRegNo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.panel2 = new Panel();
            this.btnclose = new Button();
            this.label3 = new Label();
            this.dataGridApplication = new DataGridView();
            this.btnApprove = new Button();
            this.btnLoad = new Button();
            this.btReject = new Button();
            this.groupBox1 = new GroupBox();
            this.rdoRejected = new RadioButton();
            this.rdoApproved = new RadioButton();
            this.rdoNew = new RadioButton();
            this.rdoAll = new RadioButton();
            this.groupBox2 = new GroupBox();
            this.txtSearch = new TextBox();
            this.txtRegNo = new TextBox();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridApplication)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(68, 99, 144);
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Candara", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(16, 0, 0, 0);
            this.panel2.Size = new Size(784, 29);
            this.panel2.TabIndex = 40;
            // 
            // btnclose
            // 
            this.btnclose.Dock = DockStyle.Right;
            this.btnclose.FlatAppearance.BorderSize = 0;
            this.btnclose.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 67, 67);
            this.btnclose.FlatStyle = FlatStyle.Flat;
            this.btnclose.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnclose.ForeColor = Color.White;
            this.btnclose.Location = new Point(748, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(36, 29);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(16, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(768, 29);
            this.label3.TabIndex = 1;
            this.label3.Text = "New Application Request Approve";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dataGridApplication
            // 
            this.dataGridApplication.AllowUserToAddRows = false;
            this.dataGridApplication.AllowUserToDeleteRows = false;
            this.dataGridApplication.AllowUserToResizeColumns = false;
            this.dataGridApplication.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Lavender;
            this.dataGridApplication.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridApplication.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridApplication.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridApplication.BackgroundColor = Color.White;
            this.dataGridApplication.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridApplication.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dataGridApplication.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle2.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.InactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridApplication.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridApplication.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridApplication.Cursor = Cursors.Default;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(51, 153, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.White;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridApplication.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridApplication.EnableHeadersVisualStyles = false;
            this.dataGridApplication.Location = new Point(10, 135);
            this.dataGridApplication.Name = "dataGridApplication";
            this.dataGridApplication.ReadOnly = true;
            this.dataGridApplication.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle4.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.dataGridApplication.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridApplication.RowHeadersWidth = 18;
            this.dataGridApplication.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridApplication.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridApplication.Size = new Size(768, 387);
            this.dataGridApplication.TabIndex = 68;
            this.dataGridApplication.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridApplication_CellDoubleClick);
            // 
            // btnApprove
            // 
            this.btnApprove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnApprove.BackColor = Color.DodgerBlue;
            this.btnApprove.BackgroundImageLayout = ImageLayout.None;
            this.btnApprove.FlatAppearance.BorderSize = 0;
            this.btnApprove.FlatStyle = FlatStyle.Flat;
            this.btnApprove.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnApprove.ForeColor = Color.White;
            this.btnApprove.Location = new Point(688, 530);
            this.btnApprove.Margin = new Padding(0);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new Size(90, 25);
            this.btnApprove.TabIndex = 69;
            this.btnApprove.Text = "Approved";
            this.btnApprove.UseVisualStyleBackColor = false;
            this.btnApprove.Click += new EventHandler(this.btnApprove_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.ForeColor = Color.Black;
            this.btnLoad.Location = new Point(379, 54);
            this.btnLoad.Margin = new Padding(0);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new Size(71, 23);
            this.btnLoad.TabIndex = 72;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // btReject
            // 
            this.btReject.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btReject.BackColor = Color.FromArgb(224, 67, 67);
            this.btReject.FlatAppearance.BorderSize = 0;
            this.btReject.FlatStyle = FlatStyle.Flat;
            this.btReject.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btReject.ForeColor = Color.White;
            this.btReject.Location = new Point(10, 530);
            this.btReject.Margin = new Padding(0);
            this.btReject.Name = "btReject";
            this.btReject.Size = new Size(81, 25);
            this.btReject.TabIndex = 69;
            this.btReject.Text = "Reject";
            this.btReject.UseVisualStyleBackColor = false;
            this.btReject.Click += new EventHandler(this.btReject_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoRejected);
            this.groupBox1.Controls.Add(this.rdoApproved);
            this.groupBox1.Controls.Add(this.rdoNew);
            this.groupBox1.Controls.Add(this.rdoAll);
            this.groupBox1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = Color.Blue;
            this.groupBox1.Location = new Point(10, 43);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(335, 39);
            this.groupBox1.TabIndex = 74;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Option";
            // 
            // rdoRejected
            // 
            this.rdoRejected.AutoSize = true;
            this.rdoRejected.ForeColor = SystemColors.WindowText;
            this.rdoRejected.Location = new Point(228, 15);
            this.rdoRejected.Name = "rdoRejected";
            this.rdoRejected.Size = new Size(75, 19);
            this.rdoRejected.TabIndex = 0;
            this.rdoRejected.TabStop = true;
            this.rdoRejected.Text = "Rejected";
            this.rdoRejected.UseVisualStyleBackColor = true;
            // 
            // rdoApproved
            // 
            this.rdoApproved.AutoSize = true;
            this.rdoApproved.ForeColor = SystemColors.WindowText;
            this.rdoApproved.Location = new Point(132, 15);
            this.rdoApproved.Name = "rdoApproved";
            this.rdoApproved.Size = new Size(79, 19);
            this.rdoApproved.TabIndex = 0;
            this.rdoApproved.TabStop = true;
            this.rdoApproved.Text = "Approved";
            this.rdoApproved.UseVisualStyleBackColor = true;
            // 
            // rdoNew
            // 
            this.rdoNew.AutoSize = true;
            this.rdoNew.ForeColor = SystemColors.WindowText;
            this.rdoNew.Location = new Point(65, 15);
            this.rdoNew.Name = "rdoNew";
            this.rdoNew.Size = new Size(50, 19);
            this.rdoNew.TabIndex = 0;
            this.rdoNew.TabStop = true;
            this.rdoNew.Text = "New";
            this.rdoNew.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.ForeColor = SystemColors.WindowText;
            this.rdoAll.Location = new Point(9, 15);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new Size(39, 19);
            this.rdoAll.TabIndex = 0;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "All";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtSearch);
            this.groupBox2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = Color.Blue;
            this.groupBox2.Location = new Point(10, 88);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(768, 45);
            this.groupBox2.TabIndex = 75;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(7, 17);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(755, 21);
            this.txtSearch.TabIndex = 73;
            this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
            // 
            // txtRegNo
            // 
            this.txtRegNo.Location = new Point(678, 56);
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new Size(100, 20);
            this.txtRegNo.TabIndex = 73;
            this.txtRegNo.Visible = false;
            // 
            // frmApplicationApprove
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 561);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtRegNo);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btReject);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.dataGridApplication);
            this.Controls.Add(this.panel2);
            this.Name = "frmApplicationApprove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = " ";
            this.Load += new EventHandler(this.frmApplicationApprove_Load);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridApplication)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
