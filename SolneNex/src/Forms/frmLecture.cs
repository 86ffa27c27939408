/*
 * Manages lecturer records. A grid lists tblLecture rows and can be searched by name, and a tabbed
 * panel edits one lecturer's personal details, office information and nine detail grids. Loading,
 * Add New, every save and every delete all end in LoadCom, which clears the tabs and refills the
 * combos. Double-clicking a row or pressing Update runs LoadData, which sets _LecID and MC._av and
 * fills the detail grids by RegNo. btnSave_Click then reads btnSave.Text to decide between
 * inserting and updating. The caption of btnSave, _LecID, MC._av and txtPath are the shared state
 * that ties these handlers together.
 */
namespace SolneNex.Forms
{
	public partial class frmLecture : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Button btnclose;

		private System.Windows.Forms.Label label3;

		public System.Windows.Forms.DataGridView dataGrid_Lecture;

		private System.Windows.Forms.TextBox txtfind;

		private System.Windows.Forms.Button btnAddNew;

		/// <summary>
		/// Editing panel holding the tabs. Add New and LoadData show it, and btnx hides it without
		/// clearing its contents.
		/// </summary>
		private System.Windows.Forms.Panel pnlAddLec;

		private System.Windows.Forms.Panel panel1;

		/// <summary>
		/// Heading of the editing panel. Add New, Update and double-click each set it, and LoadCom
		/// leaves it as it was.
		/// </summary>
		private System.Windows.Forms.Label lblHT;

		private System.Windows.Forms.Button btnx;

		private System.Windows.Forms.Label label19;

		private System.Windows.Forms.Label label18;

		private System.Windows.Forms.Label label11;

		private System.Windows.Forms.Label label12;

		/// <summary>
		/// Its caption is the mode switch. LoadCom sets "Save" for insert, and btnUpdate_Click sets
		/// "Update", which sends btnSave_Click into the update branch.
		/// </summary>
		public System.Windows.Forms.Button btnSave;

		private System.Windows.Forms.TextBox txtAddress;

		private System.Windows.Forms.TextBox txtEmail;

		private System.Windows.Forms.TextBox txtFax;

		private System.Windows.Forms.TextBox txtName;

		private System.Windows.Forms.Label label16;

		private System.Windows.Forms.TextBox txtMobileTp;

		private System.Windows.Forms.TextBox txtSurName;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Button btnDelete;

		private System.Windows.Forms.Button btnUpdate;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.ComboBox cboType;

		private System.Windows.Forms.ComboBox cboADesignation;

		private System.Windows.Forms.Label label13;

		private System.Windows.Forms.GroupBox groupBox3;

		private System.Windows.Forms.Button btnBrows;

		private System.Windows.Forms.PictureBox pbimg;

		/// <summary>
		/// Path of the photo chosen through btnBrows. When it is not empty, either save branch
		/// copies that file with CopyPhoto before writing to the database.
		/// </summary>
		public System.Windows.Forms.TextBox txtPath;

		private System.Windows.Forms.TextBox txtLecID;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.TextBox txtDID;

		private System.Windows.Forms.Button btnPrint;

		private System.Windows.Forms.Label label9;

		private System.Windows.Forms.TextBox txtNIC;

		private System.Windows.Forms.TabControl tabControl1;

		private System.Windows.Forms.TabPage tabPage1;

		private System.Windows.Forms.TabPage tabPage2;

		private System.Windows.Forms.Label label10;

		private System.Windows.Forms.ComboBox cboTitle;

		private System.Windows.Forms.ComboBox cboNationality;

		private System.Windows.Forms.Label label14;

		private System.Windows.Forms.Label label15;

		private System.Windows.Forms.TextBox txtWeb;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.TextBox txtAcdDes;

		private System.Windows.Forms.TextBox txtAcdIns;

		private System.Windows.Forms.Button button1;

		private System.Windows.Forms.Label label17;

		private System.Windows.Forms.DateTimePicker dateTime_DOB;

		private System.Windows.Forms.Label label20;

		private System.Windows.Forms.DateTimePicker dateTime_AcdYear;

		private System.Windows.Forms.Label label21;

		private System.Windows.Forms.Label label22;

		private System.Windows.Forms.TextBox txtAcdComment;

		private System.Windows.Forms.GroupBox groupBox1;

		private System.Windows.Forms.ComboBox cboAcdCategory;

		private System.Windows.Forms.Button btnAddDegree;

		public System.Windows.Forms.DataGridView dataGrid_Academic;

		private System.Windows.Forms.Button btnDegreeRemove;

		private System.Windows.Forms.TabPage tabPage3;

		private System.Windows.Forms.Button btnProDelete;

		public System.Windows.Forms.DataGridView dataGrid_Professional;

		private System.Windows.Forms.GroupBox groupBox4;

		private System.Windows.Forms.Label label25;

		private System.Windows.Forms.Label label26;

		private System.Windows.Forms.TextBox txtProDescrition;

		private System.Windows.Forms.TextBox txtProComment;

		private System.Windows.Forms.Button btnProAdd;

		private System.Windows.Forms.TabPage tabPage4;

		private System.Windows.Forms.Button btnCarrierDelete;

		public System.Windows.Forms.DataGridView dataGrid_Carrier;

		private System.Windows.Forms.GroupBox groupBox5;

		private System.Windows.Forms.ComboBox cboCarrierType;

		private System.Windows.Forms.Label label24;

		private System.Windows.Forms.Label label27;

		private System.Windows.Forms.Label label28;

		private System.Windows.Forms.TextBox txtCarrierSubject;

		private System.Windows.Forms.TextBox txtCarrierComment;

		private System.Windows.Forms.Button btnCarrierAdd;

		private System.Windows.Forms.TabPage tabPage5;

		private System.Windows.Forms.GroupBox groupBox6;

		private System.Windows.Forms.TextBox txtEmploymentOrg;

		private System.Windows.Forms.Label label29;

		private System.Windows.Forms.Label label23;

		private System.Windows.Forms.ComboBox cboEmploymentType;

		private System.Windows.Forms.TextBox txtEmployentDepartment;

		private System.Windows.Forms.Label label30;

		private System.Windows.Forms.TextBox txtEmploymentDesignation;

		private System.Windows.Forms.Label label31;

		private System.Windows.Forms.DateTimePicker dateTime_EmpJoin;

		private System.Windows.Forms.Label label33;

		private System.Windows.Forms.Button btnEmploymentDelete;

		public System.Windows.Forms.DataGridView dataGrid_Employment;

		private System.Windows.Forms.Button btnEmploymentAdd;

		private System.Windows.Forms.TabPage tabPage6;

		private System.Windows.Forms.GroupBox groupBox7;

		private System.Windows.Forms.TextBox txtExpComment;

		private System.Windows.Forms.TextBox txtExpDescription;

		private System.Windows.Forms.Label label37;

		private System.Windows.Forms.Label label38;

		private System.Windows.Forms.Label label39;

		private System.Windows.Forms.ComboBox cboExpField;

		private System.Windows.Forms.Button btnExpDelete;

		public System.Windows.Forms.DataGridView dataGrid_EXPERTISE;

		private System.Windows.Forms.Button btnExpAdd;

		private System.Windows.Forms.TabPage tabPage7;

		private System.Windows.Forms.Button btnResearchDelete;

		public System.Windows.Forms.DataGridView dataGrid_Research;

		private System.Windows.Forms.GroupBox groupBox8;

		private System.Windows.Forms.Label label36;

		private System.Windows.Forms.Label label41;

		private System.Windows.Forms.TextBox txtCurrentResearch;

		private System.Windows.Forms.TextBox txtResearchActivity;

		private System.Windows.Forms.Button btnResearchAdd;

		private System.Windows.Forms.GroupBox groupBox9;

		private System.Windows.Forms.Label label42;

		private System.Windows.Forms.Label label45;

		private System.Windows.Forms.Label label35;

		private System.Windows.Forms.TextBox txtResearchTitle;

		private System.Windows.Forms.Label label44;

		private System.Windows.Forms.Label label43;

		private System.Windows.Forms.TextBox txtResearchCapasity;

		private System.Windows.Forms.TextBox txtResearchOrg;

		private System.Windows.Forms.TextBox txtResearchInstitute;

		private System.Windows.Forms.TextBox txtResearchLocarion;

		private System.Windows.Forms.TabPage tabPage8;

		private System.Windows.Forms.GroupBox groupBox10;

		private System.Windows.Forms.TextBox txtConsultancyCountry;

		private System.Windows.Forms.Label label48;

		private System.Windows.Forms.TextBox txtPlace;

		private System.Windows.Forms.Label label50;

		private System.Windows.Forms.TextBox txtConsultancyArea;

		private System.Windows.Forms.Label label52;

		private System.Windows.Forms.Label label53;

		private System.Windows.Forms.DateTimePicker dateTime_Year;

		private System.Windows.Forms.Button btnConsultancyDelete;

		public System.Windows.Forms.DataGridView dataGrid_Consultancy;

		private System.Windows.Forms.Button btnConsultancyAdd;

		private System.Windows.Forms.TabPage tabPage9;

		private System.Windows.Forms.Button btnPublicationsDelete;

		public System.Windows.Forms.DataGridView dataGrid_Publications;

		private System.Windows.Forms.GroupBox groupBox11;

		private System.Windows.Forms.Label label47;

		private System.Windows.Forms.Label label51;

		private System.Windows.Forms.TextBox txtPublicationsDescription;

		private System.Windows.Forms.TextBox txtPublicationsComment;

		private System.Windows.Forms.Button btnPublicationsAdd;

		private System.Windows.Forms.TabPage tabPage10;

		private System.Windows.Forms.DateTimePicker dateTime_IntewDate;

		private System.Windows.Forms.TextBox txtIntewPannel;

		private System.Windows.Forms.Label label55;

		private System.Windows.Forms.Label label56;

		private System.Windows.Forms.Label label57;

		private System.Windows.Forms.Label label58;

		private System.Windows.Forms.DateTimePicker dateTime_CommencementDate;

		private System.Windows.Forms.TextBox txtRemuneration;

		private System.Windows.Forms.TextBox txtRemunerationComment;

		private System.Windows.Forms.Label label60;

		private System.Windows.Forms.DateTimePicker dateTime_EmpLeft;

		private System.Windows.Forms.Label label8;

		private System.Windows.Forms.TabPage tabPage11;

		private System.Windows.Forms.Button btnResDelete;

		public System.Windows.Forms.DataGridView dataGrid_ResAbstraction;

		private System.Windows.Forms.GroupBox groupBox12;

		private System.Windows.Forms.Label label61;

		private System.Windows.Forms.Label label62;

		private System.Windows.Forms.TextBox txtResAbstraction;

		private System.Windows.Forms.TextBox txtResComent;

		private System.Windows.Forms.Button btnResAdd;

		private System.Windows.Forms.CheckBox chkNIC;

		private System.Windows.Forms.CheckBox chkTor;

		private System.Windows.Forms.CheckBox chkCertificate;

		private System.Windows.Forms.CheckBox chkPhoto;

		private System.Windows.Forms.CheckBox chkaward;

		private System.Windows.Forms.TextBox txtResidanceNo;

		private System.Windows.Forms.Label label63;

		private System.Windows.Forms.Label label65;

		private System.Windows.Forms.ComboBox cboDepartment;

		private System.Windows.Forms.Label label64;

		private System.Windows.Forms.TextBox txtPassport;

		private System.Windows.Forms.ComboBox cboCivil;

		private System.Windows.Forms.Label label66;

		private System.Windows.Forms.Label label68;

		private System.Windows.Forms.Label label69;

		private System.Windows.Forms.Label label67;

		private System.Windows.Forms.TextBox txtDiocese;

		private System.Windows.Forms.TextBox txtProvince;

		private System.Windows.Forms.TextBox txtCongregation;

		private System.Windows.Forms.DateTimePicker dateTime_Professional;

		private System.Windows.Forms.Label label70;

		private System.Windows.Forms.Label label71;

		private System.Windows.Forms.TextBox txtCarrierInstitute;

		private System.Windows.Forms.DateTimePicker dateTime_Experice;

		private System.Windows.Forms.Label label32;

		private System.Windows.Forms.DateTimePicker dateTime_Publication;

		private System.Windows.Forms.Label label34;

		private System.Windows.Forms.DateTimePicker dateTime_ResYear;

		private System.Windows.Forms.Label label40;

		private System.Windows.Forms.GroupBox groupBox13;

		private System.Windows.Forms.TextBox txtbanknic;

		private System.Windows.Forms.TextBox txtBranch;

		private System.Windows.Forms.TextBox txtBankName;

		private System.Windows.Forms.TextBox txtAccCode;

		private System.Windows.Forms.TextBox txtAccName;

		private System.Windows.Forms.Label label73;

		private System.Windows.Forms.Label label72;

		private System.Windows.Forms.Label label49;

		private System.Windows.Forms.Label label54;

		private System.Windows.Forms.Label label46;

		private System.Windows.Forms.ComboBox cboReligion;

		private System.Windows.Forms.Label label59;

		private System.Windows.Forms.DateTimePicker dateTime_Carrier;

		private System.Windows.Forms.Label label74;

		private string path = "";

		/// <summary>
		/// _IDCopy, _Photo, _Tor, _Certificate and _Award hold the text "True" or "False" taken
		/// from the five document check boxes at the start of btnSave_Click. LoadData compares the
		/// stored office columns with the same "True" text to tick the boxes again.
		/// </summary>
		private string _IDCopy = "";

		private string _Photo = "";

		private string _Tor = "";

		private string _Certificate = "";

		private string _Award = "";

		/// <summary>
		/// ID of the lecturer that LoadData loaded, which the update acts on. MC._av is shared and
		/// each detail Delete overwrites it with the detail row's ID through GetDGID.
		/// </summary>
		private string _LecID;

		private System.ComponentModel.IContainer components = null;

		public frmLecture()
		{
			this.InitializeComponent();
			// Lets the photo box accept items dragged onto it.
			this.pbimg.AllowDrop = true;
		}

		private void frmLecture_Load(object sender, System.EventArgs e)
		{
			// The form opens in the blank add state, with the lecturer grid and all combos already
			// filled.
			this.LoadCom();
		}

		/// <summary>
		/// Resets the screen to a blank add state. It reloads the lecturer grid, clears every tab,
		/// and refills the designation, type, nationality and religion combos from the values
		/// already stored, and the title, civil status and department combos too. Every save, add
		/// and delete path calls it, so any state added here is
		/// reset after each of those actions.
		/// </summary>
		public void LoadCom()
		{
			// The query has no WHERE clause, so lecturers marked "Inactive" by btnDelete_Click are
			// still listed.
			CMD.fg.FillGrid("SELECT * FROM tblLecture", this.dataGrid_Lecture);
			this.Clear();
			MC.CMM.DisableEnable(this.btnSave, false);
			// Resetting the caption puts the next btnSave_Click back into insert mode.
			this.btnSave.Text = "Save";
			// Each combo offers the distinct values already stored in tblLecture. A value typed
			// for one lecturer therefore becomes a choice after the next reset.
			CMD.Lc.Lcbo("SELECT DISTINCT Designation FROM tblLecture", this.cboADesignation);
			CMD.Lc.Lcbo("SELECT DISTINCT Type FROM tblLecture", this.cboType);
			CMD.Lc.Lcbo("SELECT DISTINCT Nationality FROM tblLecture", this.cboNationality);
			CMD.Lc.Lcbo("SELECT DISTINCT Religion FROM tblLecture", this.cboReligion);
			CMD.Lc.Lcbo("SELECT DISTINCT Title FROM tblLecture", this.cboTitle);
			CMD.Lc.Lcbo("SELECT DISTINCT CivilStatus FROM tblLecture", this.cboCivil);
			CMD.Lc.Lcbo("SELECT DISTINCT Department FROM tblLecture", this.cboDepartment);
			MC.CMM.DisableEnable(this.btnBrows, false);
			MC.CMM.DisableEnable(this.groupBox3, false);
			MC.CMM.ClearControls(this.tabControl1);
			this.tabPage1.Select();
			// Print stays hidden until a row is opened by double-click, the only path that shows
			// it.
			this.btnPrint.Hide();
		}

		/// <summary>
		/// The button caption chooses the mode. "Save" inserts a new lecturer with office info and
		/// a web login. Any other caption updates the row whose ID is held in _LecID.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The five check boxes are turned into text before the mode is chosen, because both
			// the insert and the update pass them to tbllec_officeinfoInsert.
			if (this.chkNIC.Checked)
			{
				this._IDCopy = "True";
			}
			else
			{
				this._IDCopy = "False";
			}
			if (this.chkPhoto.Checked)
			{
				this._Photo = "True";
			}
			else
			{
				this._Photo = "False";
			}
			if (this.chkTor.Checked)
			{
				this._Tor = "True";
			}
			else
			{
				this._Tor = "False";
			}
			if (this.chkCertificate.Checked)
			{
				this._Certificate = "True";
			}
			else
			{
				this._Certificate = "False";
			}
			if (this.chkaward.Checked)
			{
				this._Award = "True";
			}
			else
			{
				this._Award = "False";
			}
			if (this.btnSave.Text == "Save")
			{
				// The checks run in order and stop at the first failure: registration number,
				// surname, email, mobile number, then duplicate ID. They apply only in insert
				// mode; the update branch runs without them.
				if (this.txtLecID.Text == "")
				{
					MC.CMM.UMessageBox("Enter Lecturer Registation Number", 2);
				}
				else if (this.txtSurName.Text == "")
				{
					MC.CMM.UMessageBox("Enter Lecturer Name", 2);
				}
				else if (this.txtEmail.Text == "")
				{
					MC.CMM.UMessageBox("Enter Lecturer Email", 2);
				}
				else if (this.txtMobileTp.Text == "")
				{
					MC.CMM.UMessageBox("Enter Lecturer Mobile Number", 2);
				}
				else if (MC.CMM.IsExist("SELECT RegNo FROM tblLecture WHERE RegNo LIKE '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.txtLecID.Text) + "' "))
				{
					MC.CMM.UMessageBox("Lecturer ID is Already Exist", 2);
					this.txtLecID.Text = "";
				}
				else
				{
					// The photo is stored as <RegNo>.jpg, only once the checks have passed.
					if (this.txtPath.Text != "")
					{
						// The photo is copied before any database call. If the copy throws, no
						// lecturer, office or web user row is written.
						this.CopyPhoto(this.txtLecID.Text);
					}
					// Dates are sent as yyyy-MM-dd text, for example 1980-03-07. The values "0"
					// and "Active" are fixed, and today's date goes last after MC._un.
					CMD.tbllectureInsert(this.txtLecID.Text, this.cboTitle.Text, this.txtSurName.Text, this.txtName.Text, this.txtAddress.Text, this.cboADesignation.Text, this.txtMobileTp.Text, this.txtResidanceNo.Text, this.txtFax.Text, this.txtEmail.Text, this.cboType.Text, this.txtLecID.Text, this.txtDID.Text, this.cboNationality.Text, this.dateTime_DOB.Value.ToString("yyyy-MM-dd"), this.txtWeb.Text, this.txtNIC.Text, this.txtPassport.Text, this.cboCivil.Text, this.cboDepartment.Text, this.txtCongregation.Text, this.txtProvince.Text, this.txtDiocese.Text, this.cboReligion.Text, "0", "Active", MC._un, System.DateTime.Now.ToString("yyyy-MM-dd"));
					CMD.tbllec_officeinfoInsert(this.txtLecID.Text, this.txtIntewPannel.Text, this.dateTime_IntewDate.Value.ToString("yyyy-MM-dd"), this.dateTime_CommencementDate.Value.ToString("yyyy-MM-dd"), this.txtRemuneration.Text, this.txtRemunerationComment.Text, System.DateTime.Now.ToString("yyyy-MM-dd"), MC._un, this._IDCopy, this._Photo, this._Certificate, this._Tor, this._Award, this.txtAccName.Text, this.txtAccCode.Text, this.txtBranch.Text, this.txtBankName.Text);
					// Creates the web user row for the new lecturer. The registration number is
					// passed in three argument positions, along with the fixed values "Lecturer",
					// "0" and "0".
					CMD.tblwebuserInsert(this.txtLecID.Text, this.txtLecID.Text, "", this.txtLecID.Text, "Lecturer", "0", "0");
					MC.CMM.UMessageBox("New Lecturer Registration Complete");
					// The reset clears the form and restores the "Save" caption, so a second click
					// cannot insert the same lecturer again.
					this.LoadCom();
				}
			}
			else if (this._LecID != null)
			{
				if (MC.CMM.UMessageBoxC("Confirm to Update Lecturer Details"))
				{
					if (this.txtPath.Text != "")
					{
						// The file is named after the registration number currently in the text
						// box, and CopyPhoto overwrites any earlier photo with that name.
						this.CopyPhoto(this.txtLecID.Text);
					}
					// The edited values are passed together with _LecID as the last argument. The
					// registration number travels as an ordinary value from txtLecID.
					CMD.tbllectureUpdate(this.cboTitle.Text, this.txtSurName.Text, this.txtName.Text, this.txtAddress.Text, this.cboADesignation.Text, this.txtMobileTp.Text, this.txtResidanceNo.Text, this.txtFax.Text, this.txtEmail.Text, this.cboType.Text, this.txtLecID.Text, this.txtDID.Text, this.cboNationality.Text, this.dateTime_DOB.Value.ToString("yyyy-MM-dd"), this.txtWeb.Text, this.txtNIC.Text, this.txtPassport.Text, this.cboCivil.Text, this.cboDepartment.Text, this.txtCongregation.Text, this.txtProvince.Text, this.txtDiocese.Text, this.cboReligion.Text, "0", "Active", MC._un, System.DateTime.Now.ToString("yyyy-MM-dd"), this._LecID);
					// The update path makes the same tbllec_officeinfoInsert call as the
					// new-lecturer path, with the same arguments. It creates no web user row.
					CMD.tbllec_officeinfoInsert(this.txtLecID.Text, this.txtIntewPannel.Text, this.dateTime_IntewDate.Value.ToString("yyyy-MM-dd"), this.dateTime_CommencementDate.Value.ToString("yyyy-MM-dd"), this.txtRemuneration.Text, this.txtRemunerationComment.Text, System.DateTime.Now.ToString("yyyy-MM-dd"), MC._un, this._IDCopy, this._Photo, this._Certificate, this._Tor, this._Award, this.txtAccName.Text, this.txtAccCode.Text, this.txtBranch.Text, this.txtBankName.Text);
					MC.CMM.UMessageBox("Lecturer Details Successfully Updated");
					this.LoadCom();
				}
			}
		}

		public void Clear()
		{
			// The only shown work of Clear is emptying the controls inside the tab control.
			// LoadCom calls it and then clears the same control again.
			MC.CMM.ClearControls(this.tabControl1);
		}

		private void btnUpdate_Click(object sender, System.EventArgs e)
		{
			// The form switches to update mode only when GetDGID returns an ID for the lecturer
			// grid. The caption is changed before LoadData runs. Unlike double-click, this path
			// leaves btnPrint hidden.
			if (MC.CMM.GetDGID(this.dataGrid_Lecture) != null)
			{
				// btnSave, btnBrows and groupBox3 receive false here, as in LoadCom, while the
				// double-click handler passes true. The two ways of opening a row therefore leave
				// these controls in opposite states.
				MC.CMM.DisableEnable(this.btnSave, false);
				this.btnSave.Text = "Update";
				this.lblHT.Text = "Update Lecturer Information";
				MC.CMM.DisableEnable(this.btnBrows, false);
				MC.CMM.DisableEnable(this.groupBox3, false);
				this.LoadData();
			}
		}

		private void btnclose_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The form is hidden rather than closed, so its fields and loaded data survive
				// until it is shown again.
				this.Hide();
			}
			catch (System.Exception ex)
			{
				// Any exception goes to MC.Errd.setmsg with the message, the form name, the
				// sending control and MC._client.
				MC.Errd.setmsg(ex.Message, this.Name, sender as System.Windows.Forms.Control, MC._client);
			}
		}

		/// <summary>
		/// Copies the selected lecturer row into the form and fills every detail grid by RegNo.
		/// With several rows selected each one overwrites the last, so the form and _LecID end up
		/// with the last row visited. With no selection nothing changes.
		/// </summary>
		public void LoadData()
		{
			foreach (System.Windows.Forms.DataGridViewRow dataGridViewRow in this.dataGrid_Lecture.SelectedRows)
			{
				// The loaded lecturer's ID is kept in _LecID for the update; MC._av is shared and
				// the detail deletes overwrite it.
				MC._av = dataGridViewRow.Cells["ID"].Value.ToString();
				this._LecID = MC._av;
				// Each Value is converted with ToString. A database null becomes an empty string.
				this.txtLecID.Text = dataGridViewRow.Cells["RegNo"].Value.ToString();
				this.txtDID.Text = dataGridViewRow.Cells["DID"].Value.ToString();
				this.txtAddress.Text = dataGridViewRow.Cells["Address"].Value.ToString();
				this.txtMobileTp.Text = dataGridViewRow.Cells["MobileTel"].Value.ToString();
				this.txtResidanceNo.Text = dataGridViewRow.Cells["ResidanceTel"].Value.ToString();
				this.txtFax.Text = dataGridViewRow.Cells["Fax"].Value.ToString();
				this.txtEmail.Text = dataGridViewRow.Cells["Email"].Value.ToString();
				this.txtName.Text = dataGridViewRow.Cells["Name"].Value.ToString();
				this.txtSurName.Text = dataGridViewRow.Cells["Surname"].Value.ToString();
				// The NIC value fills both the bank-details NIC box and the personal NIC box.
				this.txtbanknic.Text = dataGridViewRow.Cells["NIC"].Value.ToString();
				this.txtNIC.Text = this.txtbanknic.Text;
				this.txtWeb.Text = dataGridViewRow.Cells["Web"].Value.ToString();
				this.txtPassport.Text = dataGridViewRow.Cells["Passport"].Value.ToString();
				this.txtProvince.Text = dataGridViewRow.Cells["Province"].Value.ToString();
				this.txtDiocese.Text = dataGridViewRow.Cells["Diocese"].Value.ToString();
				this.txtCongregation.Text = dataGridViewRow.Cells["Congregation"].Value.ToString();
				// Combo values go through SetComboText instead of a direct Text assignment.
				MC.CMM.SetComboText(dataGridViewRow.Cells["Nationality"].Value.ToString(), this.cboNationality);
				MC.CMM.SetComboText(dataGridViewRow.Cells["Title"].Value.ToString(), this.cboTitle);
				MC.CMM.SetComboText(dataGridViewRow.Cells["Designation"].Value.ToString(), this.cboADesignation);
				MC.CMM.SetComboText(dataGridViewRow.Cells["Type"].Value.ToString(), this.cboType);
				MC.CMM.SetComboText(dataGridViewRow.Cells["CivilStatus"].Value.ToString(), this.cboCivil);
				MC.CMM.SetComboText(dataGridViewRow.Cells["Department"].Value.ToString(), this.cboDepartment);
				MC.CMM.SetComboText(dataGridViewRow.Cells["Religion"].Value.ToString(), this.cboReligion);
				// The DOB cell text is assigned to the picker's Text, which parses it into the
				// picker's date.
				this.dateTime_DOB.Text = dataGridViewRow.Cells["DOB"].Value.ToString();
				try
				{
					// Image load failures, such as a missing file or a bad path, are swallowed so
					// the rest of the record still loads. The photo is read into memory, so its file
					// is not held open and a newly chosen photo can replace it on save.
					if (dataGridViewRow.Cells["Image"].ToString() != "")
					{
						// The path is the IMGPATH value plus "/LecturePhoto/" plus the Image cell
						// plus ".jpg". For example, an Image value of L001 reads
						// <IMGPATH>/LecturePhoto/L001.jpg, the same name CopyPhoto writes in that
						// folder.
						this.pbimg.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(MC.INI.Read("IMGPATH", "value") + "/LecturePhoto/" + dataGridViewRow.Cells["Image"].Value.ToString() + ".jpg")));
					}
				}
				catch
				{
				}
				this.tabControl1.SelectedTab = this.tabPage1;
				// Each detail grid is filled by the registration number of the current row, not by
				// its ID.
				this.LGDegree(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGProfessional(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGCarrier(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGEmployment(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGEXPERTISE(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGResearch(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGConsultancy(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGPublications(dataGridViewRow.Cells["RegNo"].Value.ToString());
				this.LGdResAbstraction(dataGridViewRow.Cells["RegNo"].Value.ToString());
				// The office information is read with a parameterised LIKE on RegNo. If several
				// rows match, the while loop leaves the fields holding the last row read.
				CMD.dr.Readerdata("SELECT * FROM tbllec_officeinfo WHERE RegNo LIKE @RegNo ", new System.Collections.Generic.List<MySql.Data.MySqlClient.MySqlParameter> { new MySql.Data.MySqlClient.MySqlParameter("@RegNo", dataGridViewRow.Cells["RegNo"].Value.ToString()) });
				while (CMD.dr.Rread().Read())
				{
					this.dateTime_IntewDate.Text = CMD.dr.Rread()["IntevDate"].ToString();
					this.txtIntewPannel.Text = CMD.dr.Rread()["Panel"].ToString();
					this.dateTime_CommencementDate.Text = CMD.dr.Rread()["CommencementDate"].ToString();
					this.txtRemuneration.Text = CMD.dr.Rread()["Remuneration"].ToString();
					this.txtRemunerationComment.Text = CMD.dr.Rread()["Comment"].ToString();
					this.txtBankName.Text = CMD.dr.Rread()["BankName"].ToString();
					this.txtBranch.Text = CMD.dr.Rread()["Branch"].ToString();
					this.txtAccCode.Text = CMD.dr.Rread()["AccountNo"].ToString();
					this.txtAccName.Text = CMD.dr.Rread()["AccountName"].ToString();
					// Each box is ticked only when the stored text is exactly "True". Any other
					// value, including an empty one, unticks it, so a value from a previous
					// lecturer never carries over.
					if (CMD.dr.Rread()["NICCopy"].ToString() == "True")
					{
						this.chkNIC.Checked = true;
					}
					else
					{
						this.chkNIC.Checked = false;
					}
					if (CMD.dr.Rread()["Photo"].ToString() == "True")
					{
						this.chkPhoto.Checked = true;
					}
					else
					{
						this.chkPhoto.Checked = false;
					}
					if (CMD.dr.Rread()["Certificate"].ToString() == "True")
					{
						this.chkCertificate.Checked = true;
					}
					else
					{
						this.chkCertificate.Checked = false;
					}
					if (CMD.dr.Rread()["Tor"].ToString() == "True")
					{
						this.chkTor.Checked = true;
					}
					else
					{
						this.chkTor.Checked = false;
					}
					if (CMD.dr.Rread()["Award"].ToString() == "True")
					{
						this.chkaward.Checked = true;
					}
					else
					{
						this.chkaward.Checked = false;
					}
				}
				// The reader is closed inside the loop over selected rows, so each row opens and
				// closes its own read before the next LG* calls for the next row.
				CMD.dr.Conreaderclose();
				// The panel is shown only after a row has been processed. With no selection it
				// stays as it was.
				this.pnlAddLec.Show();
			}
		}

		private void btnAddNew_Click(object sender, System.EventArgs e)
		{
			// The heading is set before LoadCom, which does not change lblHT. The panel therefore
			// opens blank, in insert mode, with the add heading.
			this.tabControl1.SelectedTab = this.tabPage1;
			this.pnlAddLec.Show();
			this.lblHT.Text = "Add New Lecture";
			this.LoadCom();
		}

		/// <summary>
		/// Soft delete: the lecturer is marked "Inactive" using MC._av, the ID that GetDGID has just
		/// taken from the current row of the lecturer grid.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// The && makes GetDGID run first. It sets MC._av, and the confirmation is only asked
			// when a row is current.
			if (MC.CMM.GetDGID(this.dataGrid_Lecture) != null && MC.CMM.UMessageBoxC("Confirm to Delete Lecturer", 1))
			{
				// The row is only marked "Inactive", so it still shows in the grid that LoadCom
				// reloads.
				CMD.tbllectureDelete("Inactive", MC._av);
				this.LoadCom();
			}
		}

		public void CopyPhoto(string appno)
		{
			// The folder is created when it is missing, so the first photo under a new image root
			// does not fail for lack of a folder.
			if (!System.IO.Directory.Exists(MC.INI.Read("IMGPATH", "value") + "/LecturePhoto"))
			{
				System.IO.Directory.CreateDirectory(MC.INI.Read("IMGPATH", "value") + "/LecturePhoto");
			}
			// The file is always saved as <appno>.jpg whatever its format; the browse filter also
			// allows gif and bmp. For example, appno L001 from a.bmp becomes
			// LecturePhoto/L001.jpg. Overwrite is true, so a later save replaces it.
			System.IO.File.Copy(this.txtPath.Text, MC.INI.Read("IMGPATH", "value") + "/LecturePhoto/" + appno + ".jpg", true);
			// The same file is written a second time under the IMGPATH2 root. LoadData reads only
			// from IMGPATH.
			if (!System.IO.Directory.Exists(MC.INI.Read("IMGPATH2", "value") + "/LecturePhoto"))
			{
				System.IO.Directory.CreateDirectory(MC.INI.Read("IMGPATH2", "value") + "/LecturePhoto");
			}
			System.IO.File.Copy(this.txtPath.Text, MC.INI.Read("IMGPATH2", "value") + "/LecturePhoto/" + appno + ".jpg", true);
		}

		private void btnBrows_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The box is cleared before the dialog opens. On cancel the picture stays empty
				// while txtPath keeps any earlier path, so a later save still copies that earlier
				// file.
				this.pbimg.Image = null;
				MC.opd.Filter = "image files(*.jpg; *.jpeg,*.gif, *.bmp)|*.jpg; *.jpeg,*.gif, *.bmp";
				if (MC.opd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					this.pbimg.Image = new System.Drawing.Bitmap(MC.opd.FileName);
					// txtPath is set only after the Bitmap has loaded. A file that fails to load
					// raises an error and leaves the path unchanged.
					this.txtPath.Text = MC.opd.FileName;
				}
			}
			catch (System.Exception ex)
			{
				MC.Errd.setmsg(ex.Message, this.Name, sender as System.Windows.Forms.Control, MC._client);
			}
		}

		private void txtfind_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every keystroke. For example, typing "an" lists lecturers whose Name matches
			// LIKE '%an%', and an empty box gives '%%', which lists every row.
			CMD.fg.FillGrid("SELECT * FROM tblLecture WHERE Name LIKE '%" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.txtfind.Text) + "%'", this.dataGrid_Lecture);
		}

		private void btnx_Click(object sender, System.EventArgs e)
		{
			// Hiding the panel keeps its contents and _LecID. Only LoadCom clears them.
			this.pnlAddLec.Hide();
		}

		private void dataGrid_Lecture_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Passes true to DisableEnable for the save button, browse button and groupBox3, where
			// LoadCom and btnUpdate_Click pass false.
			MC.CMM.DisableEnable(this.btnSave, true);
			MC.CMM.DisableEnable(this.btnBrows, true);
			MC.CMM.DisableEnable(this.groupBox3, true);
			this.lblHT.Text = "Lecturer Details";
			this.LoadData();
			// The only place btnPrint is shown, so printing follows a double-click that has loaded
			// a row and its detail grids.
			this.btnPrint.Show();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			// ReportData receives the nine detail grids in the order academic, professional,
			// carrier, employment, expertise, research, consultancy, publications and abstraction.
			this.ReportData(this.dataGrid_Academic, this.dataGrid_Professional, this.dataGrid_Carrier, this.dataGrid_Employment, this.dataGrid_EXPERTISE, this.dataGrid_Research, this.dataGrid_Consultancy, this.dataGrid_Publications, this.dataGrid_ResAbstraction);
			// The report name "rptLecturer" is followed by thirteen tables looked up by name in
			// MC.ds, and their order must match ShowReport4's parameters. A name missing from
			// MC.ds.Tables gives null for that argument.
			MC.rw.ShowReport4(MC.ds.Tables["rptLecturer"], "rptLecturer", MC.ds.Tables["rptAcademic"], MC.ds.Tables["rptProfessional"], MC.ds.Tables["rptCarrier"], MC.ds.Tables["rptEmployment"], MC.ds.Tables["rptExpertise"], MC.ds.Tables["rptResearch"], MC.ds.Tables["rptConsultancy"], MC.ds.Tables["rptPublication"], MC.ds.Tables["rptResAbstractiom"], MC.ds.Tables["rptOfzUse"], MC.ds.Tables["rptOfzUse2"], MC.ds.Tables["rptBank"]);
			// The report window opens modally, so the form waits until it is closed.
			MC.rw.ShowDialog();
		}
	}
}
