using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.Forms
{
    partial class frmLecture
    {
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new Panel();
            this.btnclose = new Button();
            this.label3 = new Label();
            this.dataGrid_Lecture = new DataGridView();
            this.txtfind = new TextBox();
            this.btnAddNew = new Button();
            this.pnlAddLec = new Panel();
            this.panel1 = new Panel();
            this.lblHT = new Label();
            this.btnx = new Button();
            this.label19 = new Label();
            this.label18 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.btnSave = new Button();
            this.txtAddress = new TextBox();
            this.txtEmail = new TextBox();
            this.txtFax = new TextBox();
            this.txtName = new TextBox();
            this.label16 = new Label();
            this.txtMobileTp = new TextBox();
            this.txtSurName = new TextBox();
            this.label2 = new Label();
            this.btnDelete = new Button();
            this.btnUpdate = new Button();
            this.label5 = new Label();
            this.cboType = new ComboBox();
            this.cboADesignation = new ComboBox();
            this.label13 = new Label();
            this.groupBox3 = new GroupBox();
            this.btnBrows = new Button();
            this.pbimg = new PictureBox();
            this.txtPath = new TextBox();
            this.txtLecID = new TextBox();
            this.label6 = new Label();
            this.groupBox2 = new GroupBox();
            this.label7 = new Label();
            this.txtDID = new TextBox();
            this.btnPrint = new Button();
            this.label9 = new Label();
            this.txtNIC = new TextBox();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.label10 = new Label();
            this.cboTitle = new ComboBox();
            this.cboNationality = new ComboBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.txtWeb = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.txtAcdDes = new TextBox();
            this.txtAcdIns = new TextBox();
            this.button1 = new Button();
            this.label17 = new Label();
            this.dateTime_DOB = new DateTimePicker();
            this.label20 = new Label();
            this.dateTime_AcdYear = new DateTimePicker();
            this.label21 = new Label();
            this.label22 = new Label();
            this.txtAcdComment = new TextBox();
            this.groupBox1 = new GroupBox();
            this.cboAcdCategory = new ComboBox();
            this.btnAddDegree = new Button();
            this.dataGrid_Academic = new DataGridView();
            this.btnDegreeRemove = new Button();
            this.tabPage3 = new TabPage();
            this.btnProDelete = new Button();
            this.dataGrid_Professional = new DataGridView();
            this.groupBox4 = new GroupBox();
            this.label25 = new Label();
            this.label26 = new Label();
            this.txtProDescrition = new TextBox();
            this.txtProComment = new TextBox();
            this.btnProAdd = new Button();
            this.tabPage4 = new TabPage();
            this.btnCarrierDelete = new Button();
            this.dataGrid_Carrier = new DataGridView();
            this.groupBox5 = new GroupBox();
            this.cboCarrierType = new ComboBox();
            this.label24 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.txtCarrierSubject = new TextBox();
            this.txtCarrierComment = new TextBox();
            this.btnCarrierAdd = new Button();
            this.tabPage5 = new TabPage();
            this.groupBox6 = new GroupBox();
            this.txtEmploymentOrg = new TextBox();
            this.label29 = new Label();
            this.label23 = new Label();
            this.cboEmploymentType = new ComboBox();
            this.txtEmployentDepartment = new TextBox();
            this.label30 = new Label();
            this.txtEmploymentDesignation = new TextBox();
            this.label31 = new Label();
            this.dateTime_EmpJoin = new DateTimePicker();
            this.label33 = new Label();
            this.btnEmploymentDelete = new Button();
            this.dataGrid_Employment = new DataGridView();
            this.btnEmploymentAdd = new Button();
            this.tabPage6 = new TabPage();
            this.groupBox7 = new GroupBox();
            this.txtExpComment = new TextBox();
            this.txtExpDescription = new TextBox();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.cboExpField = new ComboBox();
            this.btnExpDelete = new Button();
            this.dataGrid_EXPERTISE = new DataGridView();
            this.btnExpAdd = new Button();
            this.tabPage7 = new TabPage();
            this.btnResearchDelete = new Button();
            this.dataGrid_Research = new DataGridView();
            this.groupBox8 = new GroupBox();
            this.label36 = new Label();
            this.label41 = new Label();
            this.txtCurrentResearch = new TextBox();
            this.txtResearchActivity = new TextBox();
            this.btnResearchAdd = new Button();
            this.groupBox9 = new GroupBox();
            this.label42 = new Label();
            this.label45 = new Label();
            this.label35 = new Label();
            this.txtResearchTitle = new TextBox();
            this.label44 = new Label();
            this.label43 = new Label();
            this.txtResearchCapasity = new TextBox();
            this.txtResearchOrg = new TextBox();
            this.txtResearchInstitute = new TextBox();
            this.txtResearchLocarion = new TextBox();
            this.tabPage8 = new TabPage();
            this.groupBox10 = new GroupBox();
            this.txtConsultancyCountry = new TextBox();
            this.label48 = new Label();
            this.txtPlace = new TextBox();
            this.label50 = new Label();
            this.txtConsultancyArea = new TextBox();
            this.label52 = new Label();
            this.label53 = new Label();
            this.dateTime_Year = new DateTimePicker();
            this.btnConsultancyDelete = new Button();
            this.dataGrid_Consultancy = new DataGridView();
            this.btnConsultancyAdd = new Button();
            this.tabPage9 = new TabPage();
            this.btnPublicationsDelete = new Button();
            this.dataGrid_Publications = new DataGridView();
            this.groupBox11 = new GroupBox();
            this.label47 = new Label();
            this.label51 = new Label();
            this.txtPublicationsDescription = new TextBox();
            this.txtPublicationsComment = new TextBox();
            this.btnPublicationsAdd = new Button();
            this.tabPage10 = new TabPage();
            this.dateTime_IntewDate = new DateTimePicker();
            this.txtIntewPannel = new TextBox();
            this.label55 = new Label();
            this.label56 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.dateTime_CommencementDate = new DateTimePicker();
            this.txtRemuneration = new TextBox();
            this.txtRemunerationComment = new TextBox();
            this.label60 = new Label();
            this.dateTime_EmpLeft = new DateTimePicker();
            this.label8 = new Label();
            this.tabPage11 = new TabPage();
            this.btnResDelete = new Button();
            this.dataGrid_ResAbstraction = new DataGridView();
            this.groupBox12 = new GroupBox();
            this.label61 = new Label();
            this.label62 = new Label();
            this.txtResAbstraction = new TextBox();
            this.txtResComent = new TextBox();
            this.btnResAdd = new Button();
            this.chkNIC = new CheckBox();
            this.chkTor = new CheckBox();
            this.chkCertificate = new CheckBox();
            this.chkPhoto = new CheckBox();
            this.chkaward = new CheckBox();
            this.txtResidanceNo = new TextBox();
            this.label63 = new Label();
            this.label65 = new Label();
            this.cboDepartment = new ComboBox();
            this.label64 = new Label();
            this.txtPassport = new TextBox();
            this.cboCivil = new ComboBox();
            this.label66 = new Label();
            this.label68 = new Label();
            this.label69 = new Label();
            this.label67 = new Label();
            this.txtDiocese = new TextBox();
            this.txtProvince = new TextBox();
            this.txtCongregation = new TextBox();
            this.dateTime_Professional = new DateTimePicker();
            this.label70 = new Label();
            this.label71 = new Label();
            this.txtCarrierInstitute = new TextBox();
            this.dateTime_Experice = new DateTimePicker();
            this.label32 = new Label();
            this.dateTime_Publication = new DateTimePicker();
            this.label34 = new Label();
            this.dateTime_ResYear = new DateTimePicker();
            this.label40 = new Label();
            this.groupBox13 = new GroupBox();
            this.txtbanknic = new TextBox();
            this.txtBranch = new TextBox();
            this.txtBankName = new TextBox();
            this.txtAccCode = new TextBox();
            this.txtAccName = new TextBox();
            this.label73 = new Label();
            this.label72 = new Label();
            this.label49 = new Label();
            this.label54 = new Label();
            this.label46 = new Label();
            this.cboReligion = new ComboBox();
            this.label59 = new Label();
            this.dateTime_Carrier = new DateTimePicker();
            this.label74 = new Label();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Lecture)).BeginInit();
            this.pnlAddLec.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.pbimg)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Academic)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Professional)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Carrier)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Employment)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_EXPERTISE)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Research)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Consultancy)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_Publications)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            ((ISupportInitialize)(this.dataGrid_ResAbstraction)).BeginInit();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAddLec
            // 
            this.pnlAddLec.Controls.Add(this.panel1);
            this.pnlAddLec.Controls.Add(this.tabControl1);
            this.pnlAddLec.Controls.Add(this.btnPrint);
            this.pnlAddLec.Controls.Add(this.btnSave);
            this.pnlAddLec.BorderStyle = BorderStyle.FixedSingle;
            this.pnlAddLec.Location = new Point(10, 35);
            this.pnlAddLec.Name = "pnlAddLec";
            this.pnlAddLec.Size = new Size(980, 600);
            this.pnlAddLec.TabIndex = 0;
            this.pnlAddLec.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnx);
            this.panel1.Controls.Add(this.lblHT);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(16, 0, 0, 0);
            this.panel1.Size = new Size(978, 25);
            this.panel1.TabIndex = 0;
            // 
            // btnx
            // 
            this.btnx.Dock = DockStyle.Right;
            this.btnx.Location = new Point(942, 0);
            this.btnx.Name = "btnx";
            this.btnx.Size = new Size(36, 25);
            this.btnx.TabIndex = 0;
            this.btnx.Text = "X";
            this.btnx.UseVisualStyleBackColor = true;
            this.btnx.Click += new EventHandler(this.btnx_Click);
            // 
            // lblHT
            // 
            this.lblHT.Dock = DockStyle.Fill;
            this.lblHT.Location = new Point(16, 0);
            this.lblHT.Name = "lblHT";
            this.lblHT.Size = new Size(926, 25);
            this.lblHT.TabIndex = 1;
            this.lblHT.Text = "Add New Lecture";
            this.lblHT.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new Size(200, 24);
            this.tabControl1.Location = new Point(5, 30);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(966, 528);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtLecID);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.cboTitle);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtSurName);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.dateTime_DOB);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtNIC);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.txtPassport);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.cboNationality);
            this.tabPage1.Controls.Add(this.label59);
            this.tabPage1.Controls.Add(this.cboReligion);
            this.tabPage1.Controls.Add(this.label66);
            this.tabPage1.Controls.Add(this.cboCivil);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.txtCongregation);
            this.tabPage1.Controls.Add(this.label69);
            this.tabPage1.Controls.Add(this.txtProvince);
            this.tabPage1.Controls.Add(this.label68);
            this.tabPage1.Controls.Add(this.txtDiocese);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.txtAddress);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.txtMobileTp);
            this.tabPage1.Controls.Add(this.label63);
            this.tabPage1.Controls.Add(this.txtResidanceNo);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.txtFax);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.txtEmail);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.txtWeb);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.cboADesignation);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.cboType);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.cboDepartment);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.txtDID);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Location = new Point(4, 80);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(958, 444);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Personal Details";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 15);
            this.label6.Name = "label6";
            this.label6.Size = new Size(92, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Registration No";
            // 
            // txtLecID
            // 
            this.txtLecID.Location = new Point(120, 12);
            this.txtLecID.Name = "txtLecID";
            this.txtLecID.Size = new Size(220, 20);
            this.txtLecID.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 45);
            this.label10.Name = "label10";
            this.label10.Size = new Size(32, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Title";
            // 
            // cboTitle
            // 
            this.cboTitle.FormattingEnabled = true;
            this.cboTitle.Location = new Point(120, 42);
            this.cboTitle.Name = "cboTitle";
            this.cboTitle.Size = new Size(220, 21);
            this.cboTitle.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Surname";
            // 
            // txtSurName
            // 
            this.txtSurName.Location = new Point(120, 72);
            this.txtSurName.Name = "txtSurName";
            this.txtSurName.Size = new Size(220, 20);
            this.txtSurName.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 105);
            this.label12.Name = "label12";
            this.label12.Size = new Size(26, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(120, 102);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(220, 20);
            this.txtName.TabIndex = 7;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(12, 135);
            this.label17.Name = "label17";
            this.label17.Size = new Size(80, 13);
            this.label17.TabIndex = 8;
            this.label17.Text = "Date of Birth";
            // 
            // dateTime_DOB
            // 
            this.dateTime_DOB.CustomFormat = "yyyy-MM-dd";
            this.dateTime_DOB.Format = DateTimePickerFormat.Custom;
            this.dateTime_DOB.Location = new Point(120, 132);
            this.dateTime_DOB.Name = "dateTime_DOB";
            this.dateTime_DOB.Size = new Size(120, 20);
            this.dateTime_DOB.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 165);
            this.label9.Name = "label9";
            this.label9.Size = new Size(38, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "NIC No";
            // 
            // txtNIC
            // 
            this.txtNIC.Location = new Point(120, 162);
            this.txtNIC.Name = "txtNIC";
            this.txtNIC.Size = new Size(220, 20);
            this.txtNIC.TabIndex = 11;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new Point(12, 195);
            this.label64.Name = "label64";
            this.label64.Size = new Size(68, 13);
            this.label64.TabIndex = 12;
            this.label64.Text = "Passport No";
            // 
            // txtPassport
            // 
            this.txtPassport.Location = new Point(120, 192);
            this.txtPassport.Name = "txtPassport";
            this.txtPassport.Size = new Size(220, 20);
            this.txtPassport.TabIndex = 13;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 225);
            this.label14.Name = "label14";
            this.label14.Size = new Size(68, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Nationality";
            // 
            // cboNationality
            // 
            this.cboNationality.FormattingEnabled = true;
            this.cboNationality.Location = new Point(120, 222);
            this.cboNationality.Name = "cboNationality";
            this.cboNationality.Size = new Size(220, 21);
            this.cboNationality.TabIndex = 15;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new Point(12, 255);
            this.label59.Name = "label59";
            this.label59.Size = new Size(50, 13);
            this.label59.TabIndex = 16;
            this.label59.Text = "Religion";
            // 
            // cboReligion
            // 
            this.cboReligion.FormattingEnabled = true;
            this.cboReligion.Location = new Point(120, 252);
            this.cboReligion.Name = "cboReligion";
            this.cboReligion.Size = new Size(220, 21);
            this.cboReligion.TabIndex = 17;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new Point(12, 285);
            this.label66.Name = "label66";
            this.label66.Size = new Size(74, 13);
            this.label66.TabIndex = 18;
            this.label66.Text = "Civil Status";
            // 
            // cboCivil
            // 
            this.cboCivil.FormattingEnabled = true;
            this.cboCivil.Location = new Point(120, 282);
            this.cboCivil.Name = "cboCivil";
            this.cboCivil.Size = new Size(220, 21);
            this.cboCivil.TabIndex = 19;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new Point(12, 315);
            this.label67.Name = "label67";
            this.label67.Size = new Size(74, 13);
            this.label67.TabIndex = 20;
            this.label67.Text = "Congregation";
            // 
            // txtCongregation
            // 
            this.txtCongregation.Location = new Point(120, 312);
            this.txtCongregation.Name = "txtCongregation";
            this.txtCongregation.Size = new Size(220, 20);
            this.txtCongregation.TabIndex = 21;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new Point(12, 345);
            this.label69.Name = "label69";
            this.label69.Size = new Size(50, 13);
            this.label69.TabIndex = 22;
            this.label69.Text = "Province";
            // 
            // txtProvince
            // 
            this.txtProvince.Location = new Point(120, 342);
            this.txtProvince.Name = "txtProvince";
            this.txtProvince.Size = new Size(220, 20);
            this.txtProvince.TabIndex = 23;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new Point(12, 375);
            this.label68.Name = "label68";
            this.label68.Size = new Size(44, 13);
            this.label68.TabIndex = 24;
            this.label68.Text = "Diocese";
            // 
            // txtDiocese
            // 
            this.txtDiocese.Location = new Point(120, 372);
            this.txtDiocese.Name = "txtDiocese";
            this.txtDiocese.Size = new Size(220, 20);
            this.txtDiocese.TabIndex = 25;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(360, 15);
            this.label19.Name = "label19";
            this.label19.Size = new Size(44, 13);
            this.label19.TabIndex = 26;
            this.label19.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new Point(468, 12);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(220, 50);
            this.txtAddress.TabIndex = 27;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(360, 75);
            this.label16.Name = "label16";
            this.label16.Size = new Size(56, 13);
            this.label16.TabIndex = 28;
            this.label16.Text = "Mobile No";
            // 
            // txtMobileTp
            // 
            this.txtMobileTp.Location = new Point(468, 72);
            this.txtMobileTp.Name = "txtMobileTp";
            this.txtMobileTp.Size = new Size(220, 20);
            this.txtMobileTp.TabIndex = 29;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new Point(360, 105);
            this.label63.Name = "label63";
            this.label63.Size = new Size(80, 13);
            this.label63.TabIndex = 30;
            this.label63.Text = "Residence Tel";
            // 
            // txtResidanceNo
            // 
            this.txtResidanceNo.Location = new Point(468, 102);
            this.txtResidanceNo.Name = "txtResidanceNo";
            this.txtResidanceNo.Size = new Size(220, 20);
            this.txtResidanceNo.TabIndex = 31;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(360, 135);
            this.label11.Name = "label11";
            this.label11.Size = new Size(20, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "Fax";
            // 
            // txtFax
            // 
            this.txtFax.Location = new Point(468, 132);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(220, 20);
            this.txtFax.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(360, 165);
            this.label18.Name = "label18";
            this.label18.Size = new Size(32, 13);
            this.label18.TabIndex = 34;
            this.label18.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(468, 162);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(220, 20);
            this.txtEmail.TabIndex = 35;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(360, 195);
            this.label15.Name = "label15";
            this.label15.Size = new Size(20, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "Web";
            // 
            // txtWeb
            // 
            this.txtWeb.Location = new Point(468, 192);
            this.txtWeb.Name = "txtWeb";
            this.txtWeb.Size = new Size(220, 20);
            this.txtWeb.TabIndex = 37;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(360, 225);
            this.label13.Name = "label13";
            this.label13.Size = new Size(68, 13);
            this.label13.TabIndex = 38;
            this.label13.Text = "Designation";
            // 
            // cboADesignation
            // 
            this.cboADesignation.FormattingEnabled = true;
            this.cboADesignation.Location = new Point(468, 222);
            this.cboADesignation.Name = "cboADesignation";
            this.cboADesignation.Size = new Size(220, 21);
            this.cboADesignation.TabIndex = 39;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(360, 255);
            this.label5.Name = "label5";
            this.label5.Size = new Size(26, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Type";
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new Point(468, 252);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(220, 21);
            this.cboType.TabIndex = 41;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new Point(360, 285);
            this.label65.Name = "label65";
            this.label65.Size = new Size(62, 13);
            this.label65.TabIndex = 42;
            this.label65.Text = "Department";
            // 
            // cboDepartment
            // 
            this.cboDepartment.FormattingEnabled = true;
            this.cboDepartment.Location = new Point(468, 282);
            this.cboDepartment.Name = "cboDepartment";
            this.cboDepartment.Size = new Size(220, 21);
            this.cboDepartment.TabIndex = 43;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(360, 315);
            this.label7.Name = "label7";
            this.label7.Size = new Size(20, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "DID";
            // 
            // txtDID
            // 
            this.txtDID.Location = new Point(468, 312);
            this.txtDID.Name = "txtDID";
            this.txtDID.Size = new Size(220, 20);
            this.txtDID.TabIndex = 45;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pbimg);
            this.groupBox3.Controls.Add(this.btnBrows);
            this.groupBox3.Controls.Add(this.txtPath);
            this.groupBox3.Location = new Point(706, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(240, 262);
            this.groupBox3.TabIndex = 46;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Photo";
            // 
            // pbimg
            // 
            this.pbimg.BorderStyle = BorderStyle.FixedSingle;
            this.pbimg.Location = new Point(10, 20);
            this.pbimg.Name = "pbimg";
            this.pbimg.Size = new Size(220, 200);
            this.pbimg.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbimg.TabIndex = 0;
            this.pbimg.TabStop = false;
            // 
            // btnBrows
            // 
            this.btnBrows.Location = new Point(10, 228);
            this.btnBrows.Name = "btnBrows";
            this.btnBrows.Size = new Size(75, 25);
            this.btnBrows.TabIndex = 1;
            this.btnBrows.Text = "Browse";
            this.btnBrows.UseVisualStyleBackColor = true;
            this.btnBrows.Click += new EventHandler(this.btnBrows_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new Point(90, 230);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(140, 20);
            this.txtPath.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new Point(861, 280);
            this.button1.Name = "button1";
            this.button1.Size = new Size(85, 26);
            this.button1.TabIndex = 47;
            this.button1.Text = "Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Controls.Add(this.btnAddDegree);
            this.tabPage2.Controls.Add(this.btnDegreeRemove);
            this.tabPage2.Controls.Add(this.dataGrid_Academic);
            this.tabPage2.Location = new Point(4, 80);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(958, 444);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Academic";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.cboAcdCategory);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.dateTime_AcdYear);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtAcdDes);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtAcdIns);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.txtAcdComment);
            this.groupBox1.Location = new Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(940, 120);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Academic Qualification";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(12, 25);
            this.label21.Name = "label21";
            this.label21.Size = new Size(50, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Category";
            // 
            // cboAcdCategory
            // 
            this.cboAcdCategory.FormattingEnabled = true;
            this.cboAcdCategory.Location = new Point(125, 22);
            this.cboAcdCategory.Name = "cboAcdCategory";
            this.cboAcdCategory.Size = new Size(330, 21);
            this.cboAcdCategory.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(470, 25);
            this.label20.Name = "label20";
            this.label20.Size = new Size(26, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Year";
            // 
            // dateTime_AcdYear
            // 
            this.dateTime_AcdYear.CustomFormat = "yyyy";
            this.dateTime_AcdYear.Format = DateTimePickerFormat.Custom;
            this.dateTime_AcdYear.Location = new Point(583, 22);
            this.dateTime_AcdYear.Name = "dateTime_AcdYear";
            this.dateTime_AcdYear.ShowUpDown = true;
            this.dateTime_AcdYear.Size = new Size(100, 20);
            this.dateTime_AcdYear.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 55);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Description";
            // 
            // txtAcdDes
            // 
            this.txtAcdDes.Location = new Point(125, 52);
            this.txtAcdDes.Name = "txtAcdDes";
            this.txtAcdDes.Size = new Size(330, 20);
            this.txtAcdDes.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(470, 55);
            this.label4.Name = "label4";
            this.label4.Size = new Size(56, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Institute";
            // 
            // txtAcdIns
            // 
            this.txtAcdIns.Location = new Point(583, 52);
            this.txtAcdIns.Name = "txtAcdIns";
            this.txtAcdIns.Size = new Size(330, 20);
            this.txtAcdIns.TabIndex = 7;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point(12, 85);
            this.label22.Name = "label22";
            this.label22.Size = new Size(44, 13);
            this.label22.TabIndex = 8;
            this.label22.Text = "Comment";
            // 
            // txtAcdComment
            // 
            this.txtAcdComment.Location = new Point(125, 82);
            this.txtAcdComment.Name = "txtAcdComment";
            this.txtAcdComment.Size = new Size(800, 20);
            this.txtAcdComment.TabIndex = 9;
            // 
            // btnAddDegree
            // 
            this.btnAddDegree.Location = new Point(772, 136);
            this.btnAddDegree.Name = "btnAddDegree";
            this.btnAddDegree.Size = new Size(85, 26);
            this.btnAddDegree.TabIndex = 1;
            this.btnAddDegree.Text = "Add";
            this.btnAddDegree.UseVisualStyleBackColor = true;
            this.btnAddDegree.Click += new EventHandler(this.btnAddDegree_Click);
            // 
            // btnDegreeRemove
            // 
            this.btnDegreeRemove.Location = new Point(863, 136);
            this.btnDegreeRemove.Name = "btnDegreeRemove";
            this.btnDegreeRemove.Size = new Size(85, 26);
            this.btnDegreeRemove.TabIndex = 2;
            this.btnDegreeRemove.Text = "Delete";
            this.btnDegreeRemove.UseVisualStyleBackColor = true;
            this.btnDegreeRemove.Click += new EventHandler(this.btnDegreeRemove_Click);
            // 
            // dataGrid_Academic
            // 
            this.dataGrid_Academic.AllowUserToAddRows = false;
            this.dataGrid_Academic.AllowUserToDeleteRows = false;
            this.dataGrid_Academic.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Academic.Location = new Point(8, 170);
            this.dataGrid_Academic.Name = "dataGrid_Academic";
            this.dataGrid_Academic.ReadOnly = true;
            this.dataGrid_Academic.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Academic.Size = new Size(940, 266);
            this.dataGrid_Academic.TabIndex = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.btnProAdd);
            this.tabPage3.Controls.Add(this.btnProDelete);
            this.tabPage3.Controls.Add(this.dataGrid_Professional);
            this.tabPage3.Location = new Point(4, 80);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(958, 444);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Professional";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.txtProDescrition);
            this.groupBox4.Controls.Add(this.label70);
            this.groupBox4.Controls.Add(this.dateTime_Professional);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.txtProComment);
            this.groupBox4.Location = new Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(940, 90);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Professional Qualification";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new Point(12, 25);
            this.label25.Name = "label25";
            this.label25.Size = new Size(68, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Description";
            // 
            // txtProDescrition
            // 
            this.txtProDescrition.Location = new Point(125, 22);
            this.txtProDescrition.Name = "txtProDescrition";
            this.txtProDescrition.Size = new Size(330, 20);
            this.txtProDescrition.TabIndex = 1;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new Point(470, 25);
            this.label70.Name = "label70";
            this.label70.Size = new Size(26, 13);
            this.label70.TabIndex = 2;
            this.label70.Text = "Year";
            // 
            // dateTime_Professional
            // 
            this.dateTime_Professional.CustomFormat = "yyyy";
            this.dateTime_Professional.Format = DateTimePickerFormat.Custom;
            this.dateTime_Professional.Location = new Point(583, 22);
            this.dateTime_Professional.Name = "dateTime_Professional";
            this.dateTime_Professional.ShowUpDown = true;
            this.dateTime_Professional.Size = new Size(100, 20);
            this.dateTime_Professional.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new Point(12, 55);
            this.label26.Name = "label26";
            this.label26.Size = new Size(44, 13);
            this.label26.TabIndex = 4;
            this.label26.Text = "Comment";
            // 
            // txtProComment
            // 
            this.txtProComment.Location = new Point(125, 52);
            this.txtProComment.Name = "txtProComment";
            this.txtProComment.Size = new Size(800, 20);
            this.txtProComment.TabIndex = 5;
            // 
            // btnProAdd
            // 
            this.btnProAdd.Location = new Point(772, 106);
            this.btnProAdd.Name = "btnProAdd";
            this.btnProAdd.Size = new Size(85, 26);
            this.btnProAdd.TabIndex = 1;
            this.btnProAdd.Text = "Add";
            this.btnProAdd.UseVisualStyleBackColor = true;
            this.btnProAdd.Click += new EventHandler(this.btnProAdd_Click);
            // 
            // btnProDelete
            // 
            this.btnProDelete.Location = new Point(863, 106);
            this.btnProDelete.Name = "btnProDelete";
            this.btnProDelete.Size = new Size(85, 26);
            this.btnProDelete.TabIndex = 2;
            this.btnProDelete.Text = "Delete";
            this.btnProDelete.UseVisualStyleBackColor = true;
            this.btnProDelete.Click += new EventHandler(this.btnProDelete_Click);
            // 
            // dataGrid_Professional
            // 
            this.dataGrid_Professional.AllowUserToAddRows = false;
            this.dataGrid_Professional.AllowUserToDeleteRows = false;
            this.dataGrid_Professional.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Professional.Location = new Point(8, 140);
            this.dataGrid_Professional.Name = "dataGrid_Professional";
            this.dataGrid_Professional.ReadOnly = true;
            this.dataGrid_Professional.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Professional.Size = new Size(940, 296);
            this.dataGrid_Professional.TabIndex = 3;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.btnCarrierAdd);
            this.tabPage4.Controls.Add(this.btnCarrierDelete);
            this.tabPage4.Controls.Add(this.dataGrid_Carrier);
            this.tabPage4.Location = new Point(4, 80);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new Padding(3);
            this.tabPage4.Size = new Size(958, 444);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Career";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.cboCarrierType);
            this.groupBox5.Controls.Add(this.label74);
            this.groupBox5.Controls.Add(this.dateTime_Carrier);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.txtCarrierSubject);
            this.groupBox5.Controls.Add(this.label71);
            this.groupBox5.Controls.Add(this.txtCarrierInstitute);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.txtCarrierComment);
            this.groupBox5.Location = new Point(8, 8);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(940, 120);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Career Information";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point(12, 25);
            this.label24.Name = "label24";
            this.label24.Size = new Size(26, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Type";
            // 
            // cboCarrierType
            // 
            this.cboCarrierType.FormattingEnabled = true;
            this.cboCarrierType.Location = new Point(125, 22);
            this.cboCarrierType.Name = "cboCarrierType";
            this.cboCarrierType.Size = new Size(330, 21);
            this.cboCarrierType.TabIndex = 1;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new Point(470, 25);
            this.label74.Name = "label74";
            this.label74.Size = new Size(26, 13);
            this.label74.TabIndex = 2;
            this.label74.Text = "Year";
            // 
            // dateTime_Carrier
            // 
            this.dateTime_Carrier.CustomFormat = "yyyy";
            this.dateTime_Carrier.Format = DateTimePickerFormat.Custom;
            this.dateTime_Carrier.Location = new Point(583, 22);
            this.dateTime_Carrier.Name = "dateTime_Carrier";
            this.dateTime_Carrier.ShowUpDown = true;
            this.dateTime_Carrier.Size = new Size(100, 20);
            this.dateTime_Carrier.TabIndex = 3;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new Point(12, 55);
            this.label27.Name = "label27";
            this.label27.Size = new Size(68, 13);
            this.label27.TabIndex = 4;
            this.label27.Text = "Description";
            // 
            // txtCarrierSubject
            // 
            this.txtCarrierSubject.Location = new Point(125, 52);
            this.txtCarrierSubject.Name = "txtCarrierSubject";
            this.txtCarrierSubject.Size = new Size(330, 20);
            this.txtCarrierSubject.TabIndex = 5;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new Point(470, 55);
            this.label71.Name = "label71";
            this.label71.Size = new Size(56, 13);
            this.label71.TabIndex = 6;
            this.label71.Text = "Institute";
            // 
            // txtCarrierInstitute
            // 
            this.txtCarrierInstitute.Location = new Point(583, 52);
            this.txtCarrierInstitute.Name = "txtCarrierInstitute";
            this.txtCarrierInstitute.Size = new Size(330, 20);
            this.txtCarrierInstitute.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new Point(12, 85);
            this.label28.Name = "label28";
            this.label28.Size = new Size(44, 13);
            this.label28.TabIndex = 8;
            this.label28.Text = "Comment";
            // 
            // txtCarrierComment
            // 
            this.txtCarrierComment.Location = new Point(125, 82);
            this.txtCarrierComment.Name = "txtCarrierComment";
            this.txtCarrierComment.Size = new Size(800, 20);
            this.txtCarrierComment.TabIndex = 9;
            // 
            // btnCarrierAdd
            // 
            this.btnCarrierAdd.Location = new Point(772, 136);
            this.btnCarrierAdd.Name = "btnCarrierAdd";
            this.btnCarrierAdd.Size = new Size(85, 26);
            this.btnCarrierAdd.TabIndex = 1;
            this.btnCarrierAdd.Text = "Add";
            this.btnCarrierAdd.UseVisualStyleBackColor = true;
            this.btnCarrierAdd.Click += new EventHandler(this.btnCarrierAdd_Click);
            // 
            // btnCarrierDelete
            // 
            this.btnCarrierDelete.Location = new Point(863, 136);
            this.btnCarrierDelete.Name = "btnCarrierDelete";
            this.btnCarrierDelete.Size = new Size(85, 26);
            this.btnCarrierDelete.TabIndex = 2;
            this.btnCarrierDelete.Text = "Delete";
            this.btnCarrierDelete.UseVisualStyleBackColor = true;
            this.btnCarrierDelete.Click += new EventHandler(this.btnCarrierDelete_Click);
            // 
            // dataGrid_Carrier
            // 
            this.dataGrid_Carrier.AllowUserToAddRows = false;
            this.dataGrid_Carrier.AllowUserToDeleteRows = false;
            this.dataGrid_Carrier.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Carrier.Location = new Point(8, 170);
            this.dataGrid_Carrier.Name = "dataGrid_Carrier";
            this.dataGrid_Carrier.ReadOnly = true;
            this.dataGrid_Carrier.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Carrier.Size = new Size(940, 266);
            this.dataGrid_Carrier.TabIndex = 3;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Controls.Add(this.btnEmploymentAdd);
            this.tabPage5.Controls.Add(this.btnEmploymentDelete);
            this.tabPage5.Controls.Add(this.dataGrid_Employment);
            this.tabPage5.Location = new Point(4, 80);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(958, 444);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Employment";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.cboEmploymentType);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.txtEmploymentOrg);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.txtEmployentDepartment);
            this.groupBox6.Controls.Add(this.label31);
            this.groupBox6.Controls.Add(this.txtEmploymentDesignation);
            this.groupBox6.Controls.Add(this.label33);
            this.groupBox6.Controls.Add(this.dateTime_EmpJoin);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.dateTime_EmpLeft);
            this.groupBox6.Location = new Point(8, 8);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(940, 120);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Employment";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new Point(12, 25);
            this.label23.Name = "label23";
            this.label23.Size = new Size(26, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Type";
            // 
            // cboEmploymentType
            // 
            this.cboEmploymentType.FormattingEnabled = true;
            this.cboEmploymentType.Location = new Point(125, 22);
            this.cboEmploymentType.Name = "cboEmploymentType";
            this.cboEmploymentType.Size = new Size(330, 21);
            this.cboEmploymentType.TabIndex = 1;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(470, 25);
            this.label29.Name = "label29";
            this.label29.Size = new Size(74, 13);
            this.label29.TabIndex = 2;
            this.label29.Text = "Organization";
            // 
            // txtEmploymentOrg
            // 
            this.txtEmploymentOrg.Location = new Point(583, 22);
            this.txtEmploymentOrg.Name = "txtEmploymentOrg";
            this.txtEmploymentOrg.Size = new Size(330, 20);
            this.txtEmploymentOrg.TabIndex = 3;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(12, 55);
            this.label30.Name = "label30";
            this.label30.Size = new Size(62, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "Department";
            // 
            // txtEmployentDepartment
            // 
            this.txtEmployentDepartment.Location = new Point(125, 52);
            this.txtEmployentDepartment.Name = "txtEmployentDepartment";
            this.txtEmployentDepartment.Size = new Size(330, 20);
            this.txtEmployentDepartment.TabIndex = 5;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new Point(470, 55);
            this.label31.Name = "label31";
            this.label31.Size = new Size(68, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "Designation";
            // 
            // txtEmploymentDesignation
            // 
            this.txtEmploymentDesignation.Location = new Point(583, 52);
            this.txtEmploymentDesignation.Name = "txtEmploymentDesignation";
            this.txtEmploymentDesignation.Size = new Size(330, 20);
            this.txtEmploymentDesignation.TabIndex = 7;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new Point(12, 85);
            this.label33.Name = "label33";
            this.label33.Size = new Size(68, 13);
            this.label33.TabIndex = 8;
            this.label33.Text = "Joined Date";
            // 
            // dateTime_EmpJoin
            // 
            this.dateTime_EmpJoin.Format = DateTimePickerFormat.Short;
            this.dateTime_EmpJoin.Location = new Point(125, 82);
            this.dateTime_EmpJoin.Name = "dateTime_EmpJoin";
            this.dateTime_EmpJoin.Size = new Size(120, 20);
            this.dateTime_EmpJoin.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(470, 85);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Left Date";
            // 
            // dateTime_EmpLeft
            // 
            this.dateTime_EmpLeft.Format = DateTimePickerFormat.Short;
            this.dateTime_EmpLeft.Location = new Point(583, 82);
            this.dateTime_EmpLeft.Name = "dateTime_EmpLeft";
            this.dateTime_EmpLeft.Size = new Size(120, 20);
            this.dateTime_EmpLeft.TabIndex = 11;
            // 
            // btnEmploymentAdd
            // 
            this.btnEmploymentAdd.Location = new Point(772, 136);
            this.btnEmploymentAdd.Name = "btnEmploymentAdd";
            this.btnEmploymentAdd.Size = new Size(85, 26);
            this.btnEmploymentAdd.TabIndex = 1;
            this.btnEmploymentAdd.Text = "Add";
            this.btnEmploymentAdd.UseVisualStyleBackColor = true;
            this.btnEmploymentAdd.Click += new EventHandler(this.btnEmploymentAdd_Click);
            // 
            // btnEmploymentDelete
            // 
            this.btnEmploymentDelete.Location = new Point(863, 136);
            this.btnEmploymentDelete.Name = "btnEmploymentDelete";
            this.btnEmploymentDelete.Size = new Size(85, 26);
            this.btnEmploymentDelete.TabIndex = 2;
            this.btnEmploymentDelete.Text = "Delete";
            this.btnEmploymentDelete.UseVisualStyleBackColor = true;
            this.btnEmploymentDelete.Click += new EventHandler(this.btnEmploymentDelete_Click);
            // 
            // dataGrid_Employment
            // 
            this.dataGrid_Employment.AllowUserToAddRows = false;
            this.dataGrid_Employment.AllowUserToDeleteRows = false;
            this.dataGrid_Employment.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Employment.Location = new Point(8, 170);
            this.dataGrid_Employment.Name = "dataGrid_Employment";
            this.dataGrid_Employment.ReadOnly = true;
            this.dataGrid_Employment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Employment.Size = new Size(940, 266);
            this.dataGrid_Employment.TabIndex = 3;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.groupBox7);
            this.tabPage6.Controls.Add(this.btnExpAdd);
            this.tabPage6.Controls.Add(this.btnExpDelete);
            this.tabPage6.Controls.Add(this.dataGrid_EXPERTISE);
            this.tabPage6.Location = new Point(4, 80);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new Padding(3);
            this.tabPage6.Size = new Size(958, 444);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Expertise";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label39);
            this.groupBox7.Controls.Add(this.cboExpField);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.dateTime_Experice);
            this.groupBox7.Controls.Add(this.label38);
            this.groupBox7.Controls.Add(this.txtExpDescription);
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Controls.Add(this.txtExpComment);
            this.groupBox7.Location = new Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(940, 120);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Area of Expertise";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new Point(12, 25);
            this.label39.Name = "label39";
            this.label39.Size = new Size(32, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "Field";
            // 
            // cboExpField
            // 
            this.cboExpField.FormattingEnabled = true;
            this.cboExpField.Location = new Point(125, 22);
            this.cboExpField.Name = "cboExpField";
            this.cboExpField.Size = new Size(330, 21);
            this.cboExpField.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new Point(470, 25);
            this.label32.Name = "label32";
            this.label32.Size = new Size(26, 13);
            this.label32.TabIndex = 2;
            this.label32.Text = "Year";
            // 
            // dateTime_Experice
            // 
            this.dateTime_Experice.CustomFormat = "yyyy";
            this.dateTime_Experice.Format = DateTimePickerFormat.Custom;
            this.dateTime_Experice.Location = new Point(583, 22);
            this.dateTime_Experice.Name = "dateTime_Experice";
            this.dateTime_Experice.ShowUpDown = true;
            this.dateTime_Experice.Size = new Size(100, 20);
            this.dateTime_Experice.TabIndex = 3;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new Point(12, 55);
            this.label38.Name = "label38";
            this.label38.Size = new Size(68, 13);
            this.label38.TabIndex = 4;
            this.label38.Text = "Description";
            // 
            // txtExpDescription
            // 
            this.txtExpDescription.Location = new Point(125, 52);
            this.txtExpDescription.Name = "txtExpDescription";
            this.txtExpDescription.Size = new Size(800, 20);
            this.txtExpDescription.TabIndex = 5;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new Point(12, 85);
            this.label37.Name = "label37";
            this.label37.Size = new Size(44, 13);
            this.label37.TabIndex = 6;
            this.label37.Text = "Comment";
            // 
            // txtExpComment
            // 
            this.txtExpComment.Location = new Point(125, 82);
            this.txtExpComment.Name = "txtExpComment";
            this.txtExpComment.Size = new Size(800, 20);
            this.txtExpComment.TabIndex = 7;
            // 
            // btnExpAdd
            // 
            this.btnExpAdd.Location = new Point(772, 136);
            this.btnExpAdd.Name = "btnExpAdd";
            this.btnExpAdd.Size = new Size(85, 26);
            this.btnExpAdd.TabIndex = 1;
            this.btnExpAdd.Text = "Add";
            this.btnExpAdd.UseVisualStyleBackColor = true;
            this.btnExpAdd.Click += new EventHandler(this.btnExpAdd_Click);
            // 
            // btnExpDelete
            // 
            this.btnExpDelete.Location = new Point(863, 136);
            this.btnExpDelete.Name = "btnExpDelete";
            this.btnExpDelete.Size = new Size(85, 26);
            this.btnExpDelete.TabIndex = 2;
            this.btnExpDelete.Text = "Delete";
            this.btnExpDelete.UseVisualStyleBackColor = true;
            this.btnExpDelete.Click += new EventHandler(this.btnExpDelete_Click);
            // 
            // dataGrid_EXPERTISE
            // 
            this.dataGrid_EXPERTISE.AllowUserToAddRows = false;
            this.dataGrid_EXPERTISE.AllowUserToDeleteRows = false;
            this.dataGrid_EXPERTISE.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_EXPERTISE.Location = new Point(8, 170);
            this.dataGrid_EXPERTISE.Name = "dataGrid_EXPERTISE";
            this.dataGrid_EXPERTISE.ReadOnly = true;
            this.dataGrid_EXPERTISE.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_EXPERTISE.Size = new Size(940, 266);
            this.dataGrid_EXPERTISE.TabIndex = 3;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox8);
            this.tabPage7.Controls.Add(this.btnResearchAdd);
            this.tabPage7.Controls.Add(this.btnResearchDelete);
            this.tabPage7.Controls.Add(this.dataGrid_Research);
            this.tabPage7.Location = new Point(4, 80);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(958, 444);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Research";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label36);
            this.groupBox8.Controls.Add(this.txtCurrentResearch);
            this.groupBox8.Controls.Add(this.label41);
            this.groupBox8.Controls.Add(this.txtResearchActivity);
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Location = new Point(8, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(940, 206);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Research Activities";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new Point(12, 25);
            this.label36.Name = "label36";
            this.label36.Size = new Size(98, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Current Research";
            // 
            // txtCurrentResearch
            // 
            this.txtCurrentResearch.Location = new Point(125, 22);
            this.txtCurrentResearch.Name = "txtCurrentResearch";
            this.txtCurrentResearch.Size = new Size(800, 20);
            this.txtCurrentResearch.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new Point(12, 55);
            this.label41.Name = "label41";
            this.label41.Size = new Size(104, 13);
            this.label41.TabIndex = 2;
            this.label41.Text = "Research Activity";
            // 
            // txtResearchActivity
            // 
            this.txtResearchActivity.Location = new Point(125, 52);
            this.txtResearchActivity.Name = "txtResearchActivity";
            this.txtResearchActivity.Size = new Size(800, 20);
            this.txtResearchActivity.TabIndex = 3;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.txtResearchTitle);
            this.groupBox9.Controls.Add(this.label42);
            this.groupBox9.Controls.Add(this.txtResearchLocarion);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.txtResearchInstitute);
            this.groupBox9.Controls.Add(this.label44);
            this.groupBox9.Controls.Add(this.txtResearchOrg);
            this.groupBox9.Controls.Add(this.label43);
            this.groupBox9.Controls.Add(this.txtResearchCapasity);
            this.groupBox9.Location = new Point(12, 82);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(916, 110);
            this.groupBox9.TabIndex = 4;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Research Details";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new Point(12, 23);
            this.label35.Name = "label35";
            this.label35.Size = new Size(32, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Title";
            // 
            // txtResearchTitle
            // 
            this.txtResearchTitle.Location = new Point(125, 20);
            this.txtResearchTitle.Name = "txtResearchTitle";
            this.txtResearchTitle.Size = new Size(320, 20);
            this.txtResearchTitle.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new Point(458, 23);
            this.label42.Name = "label42";
            this.label42.Size = new Size(50, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "Location";
            // 
            // txtResearchLocarion
            // 
            this.txtResearchLocarion.Location = new Point(571, 20);
            this.txtResearchLocarion.Name = "txtResearchLocarion";
            this.txtResearchLocarion.Size = new Size(320, 20);
            this.txtResearchLocarion.TabIndex = 3;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new Point(12, 53);
            this.label45.Name = "label45";
            this.label45.Size = new Size(56, 13);
            this.label45.TabIndex = 4;
            this.label45.Text = "Institute";
            // 
            // txtResearchInstitute
            // 
            this.txtResearchInstitute.Location = new Point(125, 50);
            this.txtResearchInstitute.Name = "txtResearchInstitute";
            this.txtResearchInstitute.Size = new Size(320, 20);
            this.txtResearchInstitute.TabIndex = 5;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new Point(458, 53);
            this.label44.Name = "label44";
            this.label44.Size = new Size(74, 13);
            this.label44.TabIndex = 6;
            this.label44.Text = "Organization";
            // 
            // txtResearchOrg
            // 
            this.txtResearchOrg.Location = new Point(571, 50);
            this.txtResearchOrg.Name = "txtResearchOrg";
            this.txtResearchOrg.Size = new Size(320, 20);
            this.txtResearchOrg.TabIndex = 7;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new Point(12, 83);
            this.label43.Name = "label43";
            this.label43.Size = new Size(50, 13);
            this.label43.TabIndex = 8;
            this.label43.Text = "Capacity";
            // 
            // txtResearchCapasity
            // 
            this.txtResearchCapasity.Location = new Point(125, 80);
            this.txtResearchCapasity.Name = "txtResearchCapasity";
            this.txtResearchCapasity.Size = new Size(320, 20);
            this.txtResearchCapasity.TabIndex = 9;
            // 
            // btnResearchAdd
            // 
            this.btnResearchAdd.Location = new Point(772, 222);
            this.btnResearchAdd.Name = "btnResearchAdd";
            this.btnResearchAdd.Size = new Size(85, 26);
            this.btnResearchAdd.TabIndex = 1;
            this.btnResearchAdd.Text = "Add";
            this.btnResearchAdd.UseVisualStyleBackColor = true;
            this.btnResearchAdd.Click += new EventHandler(this.btnResearchAdd_Click);
            // 
            // btnResearchDelete
            // 
            this.btnResearchDelete.Location = new Point(863, 222);
            this.btnResearchDelete.Name = "btnResearchDelete";
            this.btnResearchDelete.Size = new Size(85, 26);
            this.btnResearchDelete.TabIndex = 2;
            this.btnResearchDelete.Text = "Delete";
            this.btnResearchDelete.UseVisualStyleBackColor = true;
            this.btnResearchDelete.Click += new EventHandler(this.btnResearchDelete_Click);
            // 
            // dataGrid_Research
            // 
            this.dataGrid_Research.AllowUserToAddRows = false;
            this.dataGrid_Research.AllowUserToDeleteRows = false;
            this.dataGrid_Research.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Research.Location = new Point(8, 256);
            this.dataGrid_Research.Name = "dataGrid_Research";
            this.dataGrid_Research.ReadOnly = true;
            this.dataGrid_Research.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Research.Size = new Size(940, 180);
            this.dataGrid_Research.TabIndex = 3;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox10);
            this.tabPage8.Controls.Add(this.btnConsultancyAdd);
            this.tabPage8.Controls.Add(this.btnConsultancyDelete);
            this.tabPage8.Controls.Add(this.dataGrid_Consultancy);
            this.tabPage8.Location = new Point(4, 80);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new Padding(3);
            this.tabPage8.Size = new Size(958, 444);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Consultancy";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label52);
            this.groupBox10.Controls.Add(this.txtConsultancyArea);
            this.groupBox10.Controls.Add(this.label53);
            this.groupBox10.Controls.Add(this.dateTime_Year);
            this.groupBox10.Controls.Add(this.label50);
            this.groupBox10.Controls.Add(this.txtPlace);
            this.groupBox10.Controls.Add(this.label48);
            this.groupBox10.Controls.Add(this.txtConsultancyCountry);
            this.groupBox10.Location = new Point(8, 8);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(940, 90);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Consultancy Activities";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new Point(12, 25);
            this.label52.Name = "label52";
            this.label52.Size = new Size(26, 13);
            this.label52.TabIndex = 0;
            this.label52.Text = "Area";
            // 
            // txtConsultancyArea
            // 
            this.txtConsultancyArea.Location = new Point(125, 22);
            this.txtConsultancyArea.Name = "txtConsultancyArea";
            this.txtConsultancyArea.Size = new Size(330, 20);
            this.txtConsultancyArea.TabIndex = 1;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new Point(470, 25);
            this.label53.Name = "label53";
            this.label53.Size = new Size(26, 13);
            this.label53.TabIndex = 2;
            this.label53.Text = "Year";
            // 
            // dateTime_Year
            // 
            this.dateTime_Year.CustomFormat = "yyyy";
            this.dateTime_Year.Format = DateTimePickerFormat.Custom;
            this.dateTime_Year.Location = new Point(583, 22);
            this.dateTime_Year.Name = "dateTime_Year";
            this.dateTime_Year.ShowUpDown = true;
            this.dateTime_Year.Size = new Size(100, 20);
            this.dateTime_Year.TabIndex = 3;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new Point(12, 55);
            this.label50.Name = "label50";
            this.label50.Size = new Size(32, 13);
            this.label50.TabIndex = 4;
            this.label50.Text = "Place";
            // 
            // txtPlace
            // 
            this.txtPlace.Location = new Point(125, 52);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new Size(330, 20);
            this.txtPlace.TabIndex = 5;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new Point(470, 55);
            this.label48.Name = "label48";
            this.label48.Size = new Size(44, 13);
            this.label48.TabIndex = 6;
            this.label48.Text = "Country";
            // 
            // txtConsultancyCountry
            // 
            this.txtConsultancyCountry.Location = new Point(583, 52);
            this.txtConsultancyCountry.Name = "txtConsultancyCountry";
            this.txtConsultancyCountry.Size = new Size(330, 20);
            this.txtConsultancyCountry.TabIndex = 7;
            // 
            // btnConsultancyAdd
            // 
            this.btnConsultancyAdd.Location = new Point(772, 106);
            this.btnConsultancyAdd.Name = "btnConsultancyAdd";
            this.btnConsultancyAdd.Size = new Size(85, 26);
            this.btnConsultancyAdd.TabIndex = 1;
            this.btnConsultancyAdd.Text = "Add";
            this.btnConsultancyAdd.UseVisualStyleBackColor = true;
            this.btnConsultancyAdd.Click += new EventHandler(this.btnConsultancyAdd_Click);
            // 
            // btnConsultancyDelete
            // 
            this.btnConsultancyDelete.Location = new Point(863, 106);
            this.btnConsultancyDelete.Name = "btnConsultancyDelete";
            this.btnConsultancyDelete.Size = new Size(85, 26);
            this.btnConsultancyDelete.TabIndex = 2;
            this.btnConsultancyDelete.Text = "Delete";
            this.btnConsultancyDelete.UseVisualStyleBackColor = true;
            this.btnConsultancyDelete.Click += new EventHandler(this.btnConsultancyDelete_Click);
            // 
            // dataGrid_Consultancy
            // 
            this.dataGrid_Consultancy.AllowUserToAddRows = false;
            this.dataGrid_Consultancy.AllowUserToDeleteRows = false;
            this.dataGrid_Consultancy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Consultancy.Location = new Point(8, 140);
            this.dataGrid_Consultancy.Name = "dataGrid_Consultancy";
            this.dataGrid_Consultancy.ReadOnly = true;
            this.dataGrid_Consultancy.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Consultancy.Size = new Size(940, 296);
            this.dataGrid_Consultancy.TabIndex = 3;
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox11);
            this.tabPage9.Controls.Add(this.btnPublicationsAdd);
            this.tabPage9.Controls.Add(this.btnPublicationsDelete);
            this.tabPage9.Controls.Add(this.dataGrid_Publications);
            this.tabPage9.Location = new Point(4, 80);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new Padding(3);
            this.tabPage9.Size = new Size(958, 444);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Publications";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.txtPublicationsDescription);
            this.groupBox11.Controls.Add(this.label34);
            this.groupBox11.Controls.Add(this.dateTime_Publication);
            this.groupBox11.Controls.Add(this.label51);
            this.groupBox11.Controls.Add(this.txtPublicationsComment);
            this.groupBox11.Location = new Point(8, 8);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(940, 90);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Key Publications";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new Point(12, 25);
            this.label47.Name = "label47";
            this.label47.Size = new Size(68, 13);
            this.label47.TabIndex = 0;
            this.label47.Text = "Description";
            // 
            // txtPublicationsDescription
            // 
            this.txtPublicationsDescription.Location = new Point(125, 22);
            this.txtPublicationsDescription.Name = "txtPublicationsDescription";
            this.txtPublicationsDescription.Size = new Size(330, 20);
            this.txtPublicationsDescription.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new Point(470, 25);
            this.label34.Name = "label34";
            this.label34.Size = new Size(26, 13);
            this.label34.TabIndex = 2;
            this.label34.Text = "Year";
            // 
            // dateTime_Publication
            // 
            this.dateTime_Publication.CustomFormat = "yyyy";
            this.dateTime_Publication.Format = DateTimePickerFormat.Custom;
            this.dateTime_Publication.Location = new Point(583, 22);
            this.dateTime_Publication.Name = "dateTime_Publication";
            this.dateTime_Publication.ShowUpDown = true;
            this.dateTime_Publication.Size = new Size(100, 20);
            this.dateTime_Publication.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new Point(12, 55);
            this.label51.Name = "label51";
            this.label51.Size = new Size(44, 13);
            this.label51.TabIndex = 4;
            this.label51.Text = "Comment";
            // 
            // txtPublicationsComment
            // 
            this.txtPublicationsComment.Location = new Point(125, 52);
            this.txtPublicationsComment.Name = "txtPublicationsComment";
            this.txtPublicationsComment.Size = new Size(800, 20);
            this.txtPublicationsComment.TabIndex = 5;
            // 
            // btnPublicationsAdd
            // 
            this.btnPublicationsAdd.Location = new Point(772, 106);
            this.btnPublicationsAdd.Name = "btnPublicationsAdd";
            this.btnPublicationsAdd.Size = new Size(85, 26);
            this.btnPublicationsAdd.TabIndex = 1;
            this.btnPublicationsAdd.Text = "Add";
            this.btnPublicationsAdd.UseVisualStyleBackColor = true;
            this.btnPublicationsAdd.Click += new EventHandler(this.btnPublicationsAdd_Click);
            // 
            // btnPublicationsDelete
            // 
            this.btnPublicationsDelete.Location = new Point(863, 106);
            this.btnPublicationsDelete.Name = "btnPublicationsDelete";
            this.btnPublicationsDelete.Size = new Size(85, 26);
            this.btnPublicationsDelete.TabIndex = 2;
            this.btnPublicationsDelete.Text = "Delete";
            this.btnPublicationsDelete.UseVisualStyleBackColor = true;
            this.btnPublicationsDelete.Click += new EventHandler(this.btnPublicationsDelete_Click);
            // 
            // dataGrid_Publications
            // 
            this.dataGrid_Publications.AllowUserToAddRows = false;
            this.dataGrid_Publications.AllowUserToDeleteRows = false;
            this.dataGrid_Publications.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Publications.Location = new Point(8, 140);
            this.dataGrid_Publications.Name = "dataGrid_Publications";
            this.dataGrid_Publications.ReadOnly = true;
            this.dataGrid_Publications.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Publications.Size = new Size(940, 296);
            this.dataGrid_Publications.TabIndex = 3;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.label55);
            this.tabPage10.Controls.Add(this.dateTime_IntewDate);
            this.tabPage10.Controls.Add(this.label56);
            this.tabPage10.Controls.Add(this.txtIntewPannel);
            this.tabPage10.Controls.Add(this.label57);
            this.tabPage10.Controls.Add(this.dateTime_CommencementDate);
            this.tabPage10.Controls.Add(this.label58);
            this.tabPage10.Controls.Add(this.txtRemuneration);
            this.tabPage10.Controls.Add(this.label60);
            this.tabPage10.Controls.Add(this.txtRemunerationComment);
            this.tabPage10.Controls.Add(this.chkNIC);
            this.tabPage10.Controls.Add(this.chkPhoto);
            this.tabPage10.Controls.Add(this.chkCertificate);
            this.tabPage10.Controls.Add(this.chkTor);
            this.tabPage10.Controls.Add(this.chkaward);
            this.tabPage10.Controls.Add(this.groupBox13);
            this.tabPage10.Location = new Point(4, 80);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new Padding(3);
            this.tabPage10.Size = new Size(958, 444);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "Office Use";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new Point(12, 15);
            this.label55.Name = "label55";
            this.label55.Size = new Size(86, 13);
            this.label55.TabIndex = 0;
            this.label55.Text = "Interview Date";
            // 
            // dateTime_IntewDate
            // 
            this.dateTime_IntewDate.CustomFormat = "yyyy-MM-dd";
            this.dateTime_IntewDate.Format = DateTimePickerFormat.Custom;
            this.dateTime_IntewDate.Location = new Point(152, 12);
            this.dateTime_IntewDate.Name = "dateTime_IntewDate";
            this.dateTime_IntewDate.Size = new Size(120, 20);
            this.dateTime_IntewDate.TabIndex = 1;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new Point(12, 45);
            this.label56.Name = "label56";
            this.label56.Size = new Size(92, 13);
            this.label56.TabIndex = 2;
            this.label56.Text = "Interview Panel";
            // 
            // txtIntewPannel
            // 
            this.txtIntewPannel.Location = new Point(152, 42);
            this.txtIntewPannel.Name = "txtIntewPannel";
            this.txtIntewPannel.Size = new Size(260, 20);
            this.txtIntewPannel.TabIndex = 3;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new Point(12, 75);
            this.label57.Name = "label57";
            this.label57.Size = new Size(104, 13);
            this.label57.TabIndex = 4;
            this.label57.Text = "Commencement Date";
            // 
            // dateTime_CommencementDate
            // 
            this.dateTime_CommencementDate.CustomFormat = "yyyy-MM-dd";
            this.dateTime_CommencementDate.Format = DateTimePickerFormat.Custom;
            this.dateTime_CommencementDate.Location = new Point(152, 72);
            this.dateTime_CommencementDate.Name = "dateTime_CommencementDate";
            this.dateTime_CommencementDate.Size = new Size(120, 20);
            this.dateTime_CommencementDate.TabIndex = 5;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new Point(12, 105);
            this.label58.Name = "label58";
            this.label58.Size = new Size(122, 13);
            this.label58.TabIndex = 6;
            this.label58.Text = "Monthly Remuneration";
            // 
            // txtRemuneration
            // 
            this.txtRemuneration.Location = new Point(152, 102);
            this.txtRemuneration.Name = "txtRemuneration";
            this.txtRemuneration.Size = new Size(260, 20);
            this.txtRemuneration.TabIndex = 7;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new Point(12, 135);
            this.label60.Name = "label60";
            this.label60.Size = new Size(44, 13);
            this.label60.TabIndex = 8;
            this.label60.Text = "Comment";
            // 
            // txtRemunerationComment
            // 
            this.txtRemunerationComment.Location = new Point(152, 132);
            this.txtRemunerationComment.Multiline = true;
            this.txtRemunerationComment.Name = "txtRemunerationComment";
            this.txtRemunerationComment.Size = new Size(260, 50);
            this.txtRemunerationComment.TabIndex = 9;
            // 
            // chkNIC
            // 
            this.chkNIC.AutoSize = true;
            this.chkNIC.Location = new Point(460, 14);
            this.chkNIC.Name = "chkNIC";
            this.chkNIC.Size = new Size(70, 17);
            this.chkNIC.TabIndex = 10;
            this.chkNIC.Text = "NIC Copy";
            this.chkNIC.UseVisualStyleBackColor = true;
            // 
            // chkPhoto
            // 
            this.chkPhoto.AutoSize = true;
            this.chkPhoto.Location = new Point(460, 44);
            this.chkPhoto.Name = "chkPhoto";
            this.chkPhoto.Size = new Size(52, 17);
            this.chkPhoto.TabIndex = 11;
            this.chkPhoto.Text = "Photo";
            this.chkPhoto.UseVisualStyleBackColor = true;
            // 
            // chkCertificate
            // 
            this.chkCertificate.AutoSize = true;
            this.chkCertificate.Location = new Point(460, 74);
            this.chkCertificate.Name = "chkCertificate";
            this.chkCertificate.Size = new Size(94, 17);
            this.chkCertificate.TabIndex = 12;
            this.chkCertificate.Text = "Certificates";
            this.chkCertificate.UseVisualStyleBackColor = true;
            // 
            // chkTor
            // 
            this.chkTor.AutoSize = true;
            this.chkTor.Location = new Point(460, 104);
            this.chkTor.Name = "chkTor";
            this.chkTor.Size = new Size(118, 17);
            this.chkTor.TabIndex = 13;
            this.chkTor.Text = "Transcript (TOR)";
            this.chkTor.UseVisualStyleBackColor = true;
            // 
            // chkaward
            // 
            this.chkaward.AutoSize = true;
            this.chkaward.Location = new Point(460, 134);
            this.chkaward.Name = "chkaward";
            this.chkaward.Size = new Size(52, 17);
            this.chkaward.TabIndex = 14;
            this.chkaward.Text = "Award";
            this.chkaward.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label49);
            this.groupBox13.Controls.Add(this.txtBankName);
            this.groupBox13.Controls.Add(this.label54);
            this.groupBox13.Controls.Add(this.txtBranch);
            this.groupBox13.Controls.Add(this.label73);
            this.groupBox13.Controls.Add(this.txtAccName);
            this.groupBox13.Controls.Add(this.label72);
            this.groupBox13.Controls.Add(this.txtAccCode);
            this.groupBox13.Controls.Add(this.label46);
            this.groupBox13.Controls.Add(this.txtbanknic);
            this.groupBox13.Location = new Point(8, 196);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(430, 180);
            this.groupBox13.TabIndex = 15;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Bank Details";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new Point(12, 25);
            this.label49.Name = "label49";
            this.label49.Size = new Size(56, 13);
            this.label49.TabIndex = 0;
            this.label49.Text = "Bank Name";
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new Point(152, 22);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new Size(260, 20);
            this.txtBankName.TabIndex = 1;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new Point(12, 55);
            this.label54.Name = "label54";
            this.label54.Size = new Size(38, 13);
            this.label54.TabIndex = 2;
            this.label54.Text = "Branch";
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new Point(152, 52);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new Size(260, 20);
            this.txtBranch.TabIndex = 3;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new Point(12, 85);
            this.label73.Name = "label73";
            this.label73.Size = new Size(74, 13);
            this.label73.TabIndex = 4;
            this.label73.Text = "Account Name";
            // 
            // txtAccName
            // 
            this.txtAccName.Location = new Point(152, 82);
            this.txtAccName.Name = "txtAccName";
            this.txtAccName.Size = new Size(260, 20);
            this.txtAccName.TabIndex = 5;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new Point(12, 115);
            this.label72.Name = "label72";
            this.label72.Size = new Size(62, 13);
            this.label72.TabIndex = 6;
            this.label72.Text = "Account No";
            // 
            // txtAccCode
            // 
            this.txtAccCode.Location = new Point(152, 112);
            this.txtAccCode.Name = "txtAccCode";
            this.txtAccCode.Size = new Size(260, 20);
            this.txtAccCode.TabIndex = 7;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new Point(12, 145);
            this.label46.Name = "label46";
            this.label46.Size = new Size(38, 13);
            this.label46.TabIndex = 8;
            this.label46.Text = "NIC No";
            // 
            // txtbanknic
            // 
            this.txtbanknic.Location = new Point(152, 142);
            this.txtbanknic.Name = "txtbanknic";
            this.txtbanknic.Size = new Size(260, 20);
            this.txtbanknic.TabIndex = 9;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.groupBox12);
            this.tabPage11.Controls.Add(this.btnResAdd);
            this.tabPage11.Controls.Add(this.btnResDelete);
            this.tabPage11.Controls.Add(this.dataGrid_ResAbstraction);
            this.tabPage11.Location = new Point(4, 80);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new Padding(3);
            this.tabPage11.Size = new Size(958, 444);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "Research Abstraction";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label61);
            this.groupBox12.Controls.Add(this.txtResAbstraction);
            this.groupBox12.Controls.Add(this.label40);
            this.groupBox12.Controls.Add(this.dateTime_ResYear);
            this.groupBox12.Controls.Add(this.label62);
            this.groupBox12.Controls.Add(this.txtResComent);
            this.groupBox12.Location = new Point(8, 8);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(940, 90);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Research Abstraction";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new Point(12, 25);
            this.label61.Name = "label61";
            this.label61.Size = new Size(68, 13);
            this.label61.TabIndex = 0;
            this.label61.Text = "Description";
            // 
            // txtResAbstraction
            // 
            this.txtResAbstraction.Location = new Point(125, 22);
            this.txtResAbstraction.Name = "txtResAbstraction";
            this.txtResAbstraction.Size = new Size(330, 20);
            this.txtResAbstraction.TabIndex = 1;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new Point(470, 25);
            this.label40.Name = "label40";
            this.label40.Size = new Size(26, 13);
            this.label40.TabIndex = 2;
            this.label40.Text = "Year";
            // 
            // dateTime_ResYear
            // 
            this.dateTime_ResYear.CustomFormat = "yyyy";
            this.dateTime_ResYear.Format = DateTimePickerFormat.Custom;
            this.dateTime_ResYear.Location = new Point(583, 22);
            this.dateTime_ResYear.Name = "dateTime_ResYear";
            this.dateTime_ResYear.ShowUpDown = true;
            this.dateTime_ResYear.Size = new Size(100, 20);
            this.dateTime_ResYear.TabIndex = 3;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new Point(12, 55);
            this.label62.Name = "label62";
            this.label62.Size = new Size(44, 13);
            this.label62.TabIndex = 4;
            this.label62.Text = "Comment";
            // 
            // txtResComent
            // 
            this.txtResComent.Location = new Point(125, 52);
            this.txtResComent.Name = "txtResComent";
            this.txtResComent.Size = new Size(800, 20);
            this.txtResComent.TabIndex = 5;
            // 
            // btnResAdd
            // 
            this.btnResAdd.Location = new Point(772, 106);
            this.btnResAdd.Name = "btnResAdd";
            this.btnResAdd.Size = new Size(85, 26);
            this.btnResAdd.TabIndex = 1;
            this.btnResAdd.Text = "Add";
            this.btnResAdd.UseVisualStyleBackColor = true;
            this.btnResAdd.Click += new EventHandler(this.btnResAdd_Click);
            // 
            // btnResDelete
            // 
            this.btnResDelete.Location = new Point(863, 106);
            this.btnResDelete.Name = "btnResDelete";
            this.btnResDelete.Size = new Size(85, 26);
            this.btnResDelete.TabIndex = 2;
            this.btnResDelete.Text = "Delete";
            this.btnResDelete.UseVisualStyleBackColor = true;
            this.btnResDelete.Click += new EventHandler(this.btnResDelete_Click);
            // 
            // dataGrid_ResAbstraction
            // 
            this.dataGrid_ResAbstraction.AllowUserToAddRows = false;
            this.dataGrid_ResAbstraction.AllowUserToDeleteRows = false;
            this.dataGrid_ResAbstraction.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_ResAbstraction.Location = new Point(8, 140);
            this.dataGrid_ResAbstraction.Name = "dataGrid_ResAbstraction";
            this.dataGrid_ResAbstraction.ReadOnly = true;
            this.dataGrid_ResAbstraction.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_ResAbstraction.Size = new Size(940, 296);
            this.dataGrid_ResAbstraction.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new Point(790, 563);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(85, 30);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(881, 563);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtfind);
            this.groupBox2.Location = new Point(10, 35);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(980, 50);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Find Lecturer by Name";
            // 
            // txtfind
            // 
            this.txtfind.Location = new Point(7, 20);
            this.txtfind.Name = "txtfind";
            this.txtfind.Size = new Size(966, 20);
            this.txtfind.TabIndex = 0;
            this.txtfind.TextChanged += new EventHandler(this.txtfind_TextChanged);
            // 
            // dataGrid_Lecture
            // 
            this.dataGrid_Lecture.AllowUserToAddRows = false;
            this.dataGrid_Lecture.AllowUserToDeleteRows = false;
            this.dataGrid_Lecture.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Lecture.Location = new Point(10, 92);
            this.dataGrid_Lecture.Name = "dataGrid_Lecture";
            this.dataGrid_Lecture.ReadOnly = true;
            this.dataGrid_Lecture.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Lecture.Size = new Size(980, 540);
            this.dataGrid_Lecture.TabIndex = 2;
            this.dataGrid_Lecture.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_Lecture_CellDoubleClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new Point(10, 642);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(85, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new Point(814, 642);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(85, 26);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Location = new Point(905, 642);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new Size(85, 26);
            this.btnAddNew.TabIndex = 5;
            this.btnAddNew.Text = "Add New";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new EventHandler(this.btnAddNew_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnclose);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(16, 0, 0, 0);
            this.panel2.Size = new Size(1000, 29);
            this.panel2.TabIndex = 6;
            // 
            // btnclose
            // 
            this.btnclose.Dock = DockStyle.Right;
            this.btnclose.Location = new Point(964, 0);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(36, 29);
            this.btnclose.TabIndex = 0;
            this.btnclose.Text = "X";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(16, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(948, 29);
            this.label3.TabIndex = 1;
            this.label3.Text = "Lecturer Registration";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // frmLecture
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(1000, 680);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAddLec);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.dataGrid_Lecture);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmLecture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Lecturer";
            this.Load += new EventHandler(this.frmLecture_Load);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGrid_Lecture)).EndInit();
            this.pnlAddLec.ResumeLayout(false);
            this.pnlAddLec.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.pbimg)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Academic)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Professional)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Carrier)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Employment)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_EXPERTISE)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Research)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Consultancy)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_Publications)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((ISupportInitialize)(this.dataGrid_ResAbstraction)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
