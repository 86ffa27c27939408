/*
 * Shows the rows of tblSubjectCategorySetup in a grid sorted by Order, and edits them through a
 * panel that starts hidden. The form passes itself to a SubjectCategorySetupController and exposes
 * ID, Category and Order for it to read and write. _controller is set only through SetController.
 * The Save button's caption doubles as the mode: Add New sets it to "Save" for an insert, and
 * Update sets it to "Update" after the controller fills the fields. Each write clears the CMD data
 * list, lets the controller queue its work, then runs CMD.Execute, so that order must be kept.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SolneNex.Common;
using SolneNex.Controller;

namespace SolneNex.View
{
    public class frmSubjectCategorySetup : UnivoForm,ISubjectCategorySetup
    {
        #region Constructor

        public frmSubjectCategorySetup()
        {
            InitializeComponent();
            // The new controller is not stored here; the form only gets one through SetController.
            new SubjectCategorySetupController(this);
            HeaderText = "Subject Category Setup";
            MC.ctrl.Clear();
            MC.ctrl.Add(txtOrder);
            MC.txtvali.SetFormatNumOn(MC.ctrl);
        }
        #endregion
        #region Fields
        public DataGridView dataGrid_Degree;
        Panel pnlSubject;
        SolneNex.CustomControl.ButtonSave btnSave;
        TextBox txtOrder;
        TextBox txtCategory;
        GroupBox groupBox2;
        RadioButton rdoDont;
        RadioButton rdoShow;
        Panel panel1;
        Button btnxx;
        Label label8;
        Label label2;
        Button btnSubRemove;
        Label label3;
        SolneNex.CustomControl.ButtonDelete btnDelete;
        Button btnUpdate;
        Button btnAddNew;
        private SubjectCategorySetupController _controller;
        /// <summary>
        /// Row key of the record being updated or deleted, copied from the grid's selected row; it
        /// keeps its old value when no row is selected.
        /// </summary>
        int _ID;
        private IContainer components = null;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSubjectCategorySetup));
            dataGrid_Degree = new DataGridView();
            pnlSubject = new Panel();
            btnSave = new SolneNex.CustomControl.ButtonSave();
            txtOrder = new TextBox();
            txtCategory = new TextBox();
            groupBox2 = new GroupBox();
            rdoDont = new RadioButton();
            rdoShow = new RadioButton();
            panel1 = new Panel();
            btnxx = new Button();
            label8 = new Label();
            label2 = new Label();
            btnSubRemove = new Button();
            label3 = new Label();
            btnDelete = new SolneNex.CustomControl.ButtonDelete();
            btnUpdate = new Button();
            btnAddNew = new Button();
            ((ISupportInitialize)dataGrid_Degree).BeginInit();
            pnlSubject.SuspendLayout();
            groupBox2.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // dataGrid_Degree
            // 
            dataGrid_Degree.AllowUserToAddRows = false;
            dataGrid_Degree.AllowUserToDeleteRows = false;
            dataGrid_Degree.AllowUserToResizeColumns = false;
            dataGrid_Degree.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.Lavender;
            dataGrid_Degree.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            dataGrid_Degree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGrid_Degree.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGrid_Degree.BackgroundColor = Color.White;
            dataGrid_Degree.BorderStyle = BorderStyle.Fixed3D;
            dataGrid_Degree.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dataGrid_Degree.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeaderStyle.BackColor = Color.FromArgb(75, 75, 75);
            columnHeaderStyle.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = SystemColors.InactiveCaption;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGrid_Degree.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dataGrid_Degree.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGrid_Degree.Cursor = Cursors.Default;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = Color.Black;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(51, 153, 255);
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGrid_Degree.DefaultCellStyle = defaultCellStyle;
            dataGrid_Degree.EnableHeadersVisualStyles = false;
            dataGrid_Degree.Location = new Point(12, 70);
            dataGrid_Degree.Name = "dataGrid_Degree";
            dataGrid_Degree.ReadOnly = true;
            dataGrid_Degree.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.FromArgb(75, 75, 75);
            rowHeaderStyle.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dataGrid_Degree.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dataGrid_Degree.RowHeadersWidth = 18;
            dataGrid_Degree.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGrid_Degree.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid_Degree.Size = new Size(594, 210);
            dataGrid_Degree.TabIndex = 58;
            // 
            // pnlSubject
            // 
            pnlSubject.Anchor = AnchorStyles.None;
            pnlSubject.BorderStyle = BorderStyle.FixedSingle;
            pnlSubject.Controls.Add(btnSave);
            pnlSubject.Controls.Add(txtOrder);
            pnlSubject.Controls.Add(txtCategory);
            pnlSubject.Controls.Add(groupBox2);
            pnlSubject.Controls.Add(panel1);
            pnlSubject.Controls.Add(label2);
            pnlSubject.Controls.Add(btnSubRemove);
            pnlSubject.Controls.Add(label3);
            pnlSubject.Location = new Point(84, 102);
            pnlSubject.Name = "pnlSubject";
            pnlSubject.Size = new Size(450, 142);
            pnlSubject.TabIndex = 59;
            pnlSubject.Visible = false;
            // 
            // btnSave
            // 
            btnSave.BackColor = Color.DodgerBlue;
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatStyle = FlatStyle.Flat;
            btnSave.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSave.ForeColor = Color.White;
            btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            btnSave.ImageAlign = ContentAlignment.MiddleRight;
            btnSave.Location = new Point(335, 101);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(95, 25);
            btnSave.TabIndex = 14;
            btnSave.Text = " Save";
            btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new EventHandler(btnSave_Click);
            // 
            // txtOrder
            // 
            txtOrder.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtOrder.ForeColor = Color.Black;
            txtOrder.Location = new Point(83, 73);
            txtOrder.Name = "txtOrder";
            txtOrder.Size = new Size(72, 21);
            txtOrder.TabIndex = 60;
            txtOrder.Tag = "n";
            // 
            // txtCategory
            // 
            txtCategory.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtCategory.ForeColor = Color.Black;
            txtCategory.Location = new Point(83, 42);
            txtCategory.Name = "txtCategory";
            txtCategory.Size = new Size(347, 21);
            txtCategory.TabIndex = 60;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(rdoDont);
            groupBox2.Controls.Add(rdoShow);
            groupBox2.Location = new Point(459, 52);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(175, 50);
            groupBox2.TabIndex = 59;
            groupBox2.TabStop = false;
            groupBox2.Text = "Show in resultsheet";
            groupBox2.Visible = false;
            // 
            // rdoDont
            // 
            rdoDont.AutoSize = true;
            rdoDont.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rdoDont.Location = new Point(73, 23);
            rdoDont.Name = "rdoDont";
            rdoDont.Size = new Size(89, 19);
            rdoDont.TabIndex = 0;
            rdoDont.TabStop = true;
            rdoDont.Text = "Don't Show";
            rdoDont.UseVisualStyleBackColor = true;
            // 
            // rdoShow
            // 
            rdoShow.AutoSize = true;
            rdoShow.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rdoShow.Location = new Point(5, 23);
            rdoShow.Name = "rdoShow";
            rdoShow.Size = new Size(57, 19);
            rdoShow.TabIndex = 0;
            rdoShow.TabStop = true;
            rdoShow.Text = "Show";
            rdoShow.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(68, 99, 144);
            panel1.Controls.Add(btnxx);
            panel1.Controls.Add(label8);
            panel1.Dock = DockStyle.Top;
            panel1.Font = new Font("Candara", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(14, 0, 0, 0);
            panel1.Size = new Size(448, 25);
            panel1.TabIndex = 37;
            // 
            // btnxx
            // 
            btnxx.Dock = DockStyle.Right;
            btnxx.FlatAppearance.BorderSize = 0;
            btnxx.FlatAppearance.MouseOverBackColor = Color.FromArgb(224, 67, 67);
            btnxx.FlatStyle = FlatStyle.Flat;
            btnxx.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnxx.ForeColor = Color.White;
            btnxx.Location = new Point(417, 0);
            btnxx.Name = "btnxx";
            btnxx.Size = new Size(31, 25);
            btnxx.TabIndex = 2;
            btnxx.Text = "X";
            btnxx.UseVisualStyleBackColor = true;
            btnxx.Click += new EventHandler(btnxx_Click);
            // 
            // label8
            // 
            label8.Dock = DockStyle.Fill;
            label8.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label8.ForeColor = Color.White;
            label8.Location = new Point(14, 0);
            label8.Name = "label8";
            label8.Size = new Size(434, 25);
            label8.TabIndex = 1;
            label8.Text = "New Subject";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.Black;
            label2.Location = new Point(41, 76);
            label2.Name = "label2";
            label2.Size = new Size(40, 15);
            label2.TabIndex = 50;
            label2.Text = "Order";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSubRemove
            // 
            btnSubRemove.BackColor = Color.Crimson;
            btnSubRemove.FlatStyle = FlatStyle.Flat;
            btnSubRemove.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnSubRemove.ForeColor = Color.White;
            btnSubRemove.Location = new Point(674, 253);
            btnSubRemove.Margin = new Padding(0);
            btnSubRemove.Name = "btnSubRemove";
            btnSubRemove.Size = new Size(90, 24);
            btnSubRemove.TabIndex = 56;
            btnSubRemove.Text = "Remove";
            btnSubRemove.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.Black;
            label3.Location = new Point(21, 45);
            label3.Name = "label3";
            label3.Size = new Size(58, 15);
            label3.TabIndex = 50;
            label3.Text = "Category";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            btnDelete.BackColor = Color.FromArgb(192, 0, 0);
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnDelete.ForeColor = Color.White;
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.ImageAlign = ContentAlignment.MiddleRight;
            btnDelete.Location = new Point(13, 284);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(95, 25);
            btnDelete.TabIndex = 74;
            btnDelete.Text = " Delete";
            btnDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnDelete.UseVisualStyleBackColor = false;
            btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // btnUpdate
            // 
            btnUpdate.Location = new Point(362, 284);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(120, 25);
            btnUpdate.TabIndex = 76;
            btnUpdate.Text = "Update";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += new EventHandler(btnUpdate_Click);
            // 
            // btnAddNew
            // 
            btnAddNew.Location = new Point(487, 284);
            btnAddNew.Name = "btnAddNew";
            btnAddNew.Size = new Size(120, 25);
            btnAddNew.TabIndex = 75;
            btnAddNew.Text = "Add New";
            btnAddNew.UseVisualStyleBackColor = true;
            btnAddNew.Click += new EventHandler(btnAddNew_Click);
            // 
            // frmSubjectCategorySetup
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(618, 317);
            Controls.Add(btnDelete);
            Controls.Add(btnUpdate);
            Controls.Add(btnAddNew);
            Controls.Add(pnlSubject);
            Controls.Add(dataGrid_Degree);
            Name = "frmSubjectCategorySetup";
            Text = "frmSubjectCategorySetup";
            Load += new EventHandler(frmSubjectCategorySetup_Load);
            Controls.SetChildIndex(dataGrid_Degree, 0);
            Controls.SetChildIndex(pnlSubject, 0);
            Controls.SetChildIndex(btnAddNew, 0);
            Controls.SetChildIndex(btnUpdate, 0);
            Controls.SetChildIndex(btnDelete, 0);
            ((ISupportInitialize)dataGrid_Degree).EndInit();
            pnlSubject.ResumeLayout(false);
            pnlSubject.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        #region ISubjectCategorySetup members
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Category
        {
            get { return txtCategory.Text; }
            set { txtCategory.Text = value; }
        }

        /// <summary>
        /// Any text other than empty or a whole number makes the getter throw a FormatException.
        /// </summary>
        public int Order
        {
            // An empty box counts as 0, the value the cleared box shows.
            get { return txtOrder.Text == "" ? 0 : Convert.ToInt32(txtOrder.Text); }
            set { txtOrder.Text = value.ToString(); }
        }
        #endregion
        #region Interfaces
        public void SetController(SubjectCategorySetupController subjectCategorySetupController)
        {
            _controller = subjectCategorySetupController;
        }
        #endregion
        #region Event Handlers
        private void frmSubjectCategorySetup_Load(object sender, EventArgs e)
        {
            LoadCom();

        }
        public void LoadCom()
        {
            CMM.ClearControls(pnlSubject);
            btnSave.Text = "Save";
            LGSubject();
        }

        /// <summary>
        /// The sql text goes between the table name and ORDER BY, so it must be a clause such as a
        /// WHERE; the default empty string lists every row.
        /// </summary>
        public void LGSubject(string sql = "")
        {
            CMD.fg.FillGrid("SELECT * FROM tblSubjectCategorySetup " + sql + " ORDER BY [Order] ASC", dataGrid_Degree);
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            pnlSubject.Show();
            btnSave.Text = "Save";
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // When several rows are selected the last one visited sets ID; with none selected ID
            // stays as before, so the controller acts on the previous record.
            foreach (DataGridViewRow row in dataGrid_Degree.SelectedRows)
            {
                ID = Convert.ToInt32(row.Cells["ID"].Value.ToString());
            }
            _controller.UpdateView();
            pnlSubject.Show();
            btnSave.Text = "Update";

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGrid_Degree.SelectedRows)
            {
                ID = Convert.ToInt32(row.Cells["ID"].Value.ToString());
            }
            CMD.Cleardatalist();
            _controller.Delete();
            CMD.Execute();
            CMM.UMessageBox("Subject Deleted");
            LGSubject();
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // The caption is the only mode flag, so renaming the button breaks both branches; any
            // other caption does nothing.
            if (btnSave.Text == "Save")
            {
                CMD.Cleardatalist();
                _controller.Save();
                CMD.Execute();
                CMM.UMessageBox("New Category Added");
                LoadCom();
                LGSubject();
            }
            else if (btnSave.Text == "Update")
            {
                CMD.Cleardatalist();
                MC.updatetype = ManagerType.None;
                _controller.Update();
                CMD.Execute();
                CMM.UMessageBox("Category Updated");
                LoadCom();
                LGSubject();
            }
        }
        private void btnxx_Click(object sender, EventArgs e)
        {
            pnlSubject.Hide();
        }
        #endregion
    }
}
