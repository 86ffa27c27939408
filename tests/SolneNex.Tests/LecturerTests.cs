/*
 * Drives the lecturer profile screen through its own controls against the MySQL database, then
 * checks both the controls and the stored rows. Each test opens the screen modally through Open.
 * Open runs the test body once the screen appears and presses the close button afterwards. Click
 * and Dialogs press a button, answer each message box it raises and return the message texts in
 * order, so assertions can compare whole message sequences. The constructor and Dispose both
 * delete rows for the two test registration numbers from every table in Tables, so each test
 * starts and ends without them. Details lets the add and delete steps loop over the nine detail
 * tabs in one pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SolneNex.Forms;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>frmLecture, the lecturer profiles, through its own controls against the MySQL server.</summary>
    public class LecturerTests : IDisposable
    {
        const string Reg = "T6-L1";
        /// <summary>
        /// Dispose clears rows for both test numbers from each of these tables.
        /// </summary>
        static readonly string[] Tables = { "tbllecture", "tbllec_officeinfo", "tblwebuser", "tbllec_academicquali", "tbllec_professionalquali", "tbllec_careerinfo", "tbllec_employment", "tbllec_expertise", "tbllec_research", "tbllec_consultancy", "tbllec_publications", "tbllec_resabstraction" };

        /// <summary>Each detail tab: its page, Add and Delete buttons, grid, table, report table, and the fields its Add needs.</summary>
        static readonly string[][] Details =
        {
            new[] { "tabPage2", "btnAddDegree", "btnDegreeRemove", "dataGrid_Academic", "tbllec_academicquali", "rptAcademic", "cboAcdCategory=Degree", "txtAcdDes=BTh", "txtAcdIns=NSC" },
            new[] { "tabPage3", "btnProAdd", "btnProDelete", "dataGrid_Professional", "tbllec_professionalquali", "rptProfessional", "txtProDescrition=Counselling" },
            new[] { "tabPage4", "btnCarrierAdd", "btnCarrierDelete", "dataGrid_Carrier", "tbllec_careerinfo", "rptCarrier", "cboCarrierType=Teaching", "txtCarrierSubject=Ethics" },
            new[] { "tabPage5", "btnEmploymentAdd", "btnEmploymentDelete", "dataGrid_Employment", "tbllec_employment", "rptEmployment", "cboEmploymentType=Permanent", "txtEmploymentOrg=Seminary", "txtEmployentDepartment=Studies", "txtEmploymentDesignation=Lecturer" },
            new[] { "tabPage6", "btnExpAdd", "btnExpDelete", "dataGrid_EXPERTISE", "tbllec_expertise", "rptExpertise", "cboExpField=Bible", "txtExpDescription=Psalms" },
            new[] { "tabPage7", "btnResearchAdd", "btnResearchDelete", "dataGrid_Research", "tbllec_research", "rptResearch", "txtCurrentResearch=Liturgy", "txtResearchActivity=2020-2022" },
            new[] { "tabPage8", "btnConsultancyAdd", "btnConsultancyDelete", "dataGrid_Consultancy", "tbllec_consultancy", "rptConsultancy", "txtConsultancyArea=Curricula" },
            new[] { "tabPage9", "btnPublicationsAdd", "btnPublicationsDelete", "dataGrid_Publications", "tbllec_publications", "rptPublication", "txtPublicationsDescription=On Grace" },
            new[] { "tabPage11", "btnResAdd", "btnResDelete", "dataGrid_ResAbstraction", "tbllec_resabstraction", "rptResAbstractiom", "txtResAbstraction=Abstract" },
        };

        /// <summary>
        /// Every helper below acts on this one screen object.
        /// </summary>
        readonly frmLecture lec = MC.lec;

        /// <summary>
        /// Cleaning in the constructor removes rows left by a run that stopped before Dispose;
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// </summary>
        public LecturerTests() { Dispose(); }

        public void Dispose()
        {
            // The table name is concatenated because it comes only from the fixed Tables array;
            // the registration number goes in as a parameter.
            foreach (string t in Tables)
                new MysqlExecute.EXecute().InsertUpdate("DELETE FROM " + t + " WHERE RegNo IN (@r, 'T6-L2')", new List<MySqlParameter> { new MySqlParameter("@r", Reg) });
        }

        /// <summary>Opens the screen as the main window does (ShowDialog) and runs body on it; its close button ends it.</summary>
        void Open(Action body)
        {
            // The handler runs body only for the screen itself. The finally block presses the
            // close button, so ShowDialog returns even when an assertion inside body throws.
            Ui.Dialogs(() => lec.ShowDialog(), f => { if (f == lec) try { body(); } finally { Click("btnclose"); } });
        }

        static List<string> Col(string sql)
        {
            var dr = new Mysqldr.Datareader();
            dr.Readerdata(sql, new List<MySqlParameter> { new MySqlParameter("@r", Reg) });
            var l = new List<string>();
            while (dr.Rread().Read()) l.Add(dr.Rread()[0].ToString());
            dr.Conreaderclose();
            return l;
        }

        T C<T>(string name) { return Ui.Get<T>(lec, name); }
        void Set(string name, string text) { C<Control>(name).Text = text; }

        /// <summary>Hands each dialog but the screen itself (open first, seen first) to handle; returns their texts.</summary>
        string[] Dialogs(Action action, Action<Form> handle) { return Ui.Dialogs(action, f => { if (f != lec) handle(f); }).Skip(1).ToArray(); }

        /// <summary>
        /// Each dialog raised by the click gets the button pressed whose text, with mnemonic
        /// ampersands removed, matches one of the answers; with no answers given, OK is used. For
        /// example, Click("btnSave", "Yes", "OK") accepts a confirmation with Yes and the following
        /// notice with OK.
        /// </summary>
        string[] Click(string name, params string[] answers)
        {
            string[] a = answers.Length == 0 ? new[] { "OK" } : answers;
            return Dialogs(C<Button>(name).PerformClick, f => Ui.Find<Button>(f, b => a.Contains(b.Text.Replace("&", ""))).PerformClick());
        }

        void Tab(string page) { C<TabControl>("tabControl1").SelectedTab = C<TabPage>(page); }

        /// <summary>
        /// Fills the personal fields with fixed values; the second test then blanks the email to
        /// get the matching refusal.
        /// </summary>
        void FillPersonal(string title)
        {
            Set("txtLecID", Reg); Set("cboTitle", title); Set("txtSurName", "Perera"); Set("txtName", "Nimal T6");
            C<DateTimePicker>("dateTime_DOB").Value = new DateTime(1970, 5, 4);
            Set("txtEmail", "nimal@t6.lk"); Set("txtMobileTp", "0771234567"); Set("cboCivil", "Religious"); Set("cboDepartment", "Theology"); Set("cboReligion", "Catholic");
        }

        /// <summary>
        /// Typing into txtfind filters the lecturer grid, and the assertion requires exactly one
        /// match. Selecting that row and its Name cell lets Update, Delete and the double-click act
        /// on it.
        /// </summary>
        DataGridView Find(string name)
        {
            Set("txtfind", name);
            var g = C<DataGridView>("dataGrid_Lecture");
            Assert.Equal(1, g.Rows.Count);
            g.CurrentCell = g.Rows[0].Cells["Name"];
            g.Rows[0].Selected = true;
            return g;
        }

        [Fact]
        public void Lecturer_AddWithPhotoAndDetails_EditFindPrintDeactivate()
        {
            Open(() =>
            {
                // A small blank JPEG beside the test binary gives the browse dialog a real file to
                // pick.
                string photo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "t6-photo.jpg");
                using (var b = new Bitmap(40, 50)) b.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
                Click("btnAddNew");
                // Browse raises one dialog, titled Open; the handler picks the photo in it, and
                // its path then shows in txtPath.
                Assert.Equal(new[] { "Open" }, Dialogs(C<Button>("btnBrows").PerformClick, f => Ui.PickFile(f, photo)));
                Assert.Equal(photo, C<TextBox>("txtPath").Text);
                FillPersonal("Rev.");
                Tab("tabPage10");
                Set("txtBankName", "BOC"); Set("txtAccName", "N Perera");
                C<CheckBox>("chkNIC").Checked = true;
                // The queries below check each table a new registration writes: the lecturer row
                // with its status, office info with the NIC flag, and the web user row.
                Assert.Equal(new[] { "New Lecturer Registration Complete" }, Click("btnSave"));
                Assert.Equal(new[] { "Active" }, Col("SELECT Status FROM tbllecture WHERE RegNo = @r"));
                Assert.Equal(new[] { "True|BOC" }, Col("SELECT CONCAT(NICCopy,'|',BankName) FROM tbllec_officeinfo WHERE RegNo = @r"));
                Assert.Equal(new[] { "Lecturer" }, Col("SELECT Type FROM tblwebuser WHERE RegNo = @r"));
                // The photo is stored under the registration number in both the IMGPATH and
                // IMGPATH2 folders.
                foreach (string key in new[] { "IMGPATH", "IMGPATH2" })
                    Assert.True(File.Exists(MC.INI.Read(key, "value") + "/LecturePhoto/" + Reg + ".jpg"), key);

                // Another lecturer's ID is the ID that the research abstraction row will get.
                OlderDb.Run("INSERT INTO tbllecture (RegNo, Surname) VALUES ('T6-L2', 'Other')");
                // The other lecturer is inserted first so that its generated ID exists to copy
                // into the abstraction table's next auto-increment value; the final Save check
                // after the removal loop depends on this.
                OlderDb.Run("ALTER TABLE tbllec_resabstraction AUTO_INCREMENT = " + OlderDb.Rows("SELECT ID FROM tbllecture WHERE RegNo = 'T6-L2'")[0]);

                // Open for editing; each detail tab adds a row for the lecturer.
                Find("Nimal T6");
                Click("btnUpdate");
                // Update loads the stored record back into the controls, so the picker text, bank
                // name, NIC box and picture show that each part round-trips.
                Assert.Equal(new[] { "1970-05-04", "BOC" }, new[] { C<DateTimePicker>("dateTime_DOB").Text, C<TextBox>("txtBankName").Text });
                Assert.True(C<CheckBox>("chkNIC").Checked);
                Assert.NotNull(C<PictureBox>("pbimg").Image);
                foreach (string[] d in Details)
                {
                    Tab(d[0]);
                    // Entries after index 5 are name=value pairs. Splitting "txtAcdDes=BTh" on '='
                    // gives the control txtAcdDes and the text BTh.
                    foreach (string f in d.Skip(6)) Set(f.Split('=')[0], f.Split('=')[1]);
                    // A successful add raises exactly one message, and afterwards the tab's grid
                    // and its table each hold one row for the lecturer.
                    Assert.Single(Click(d[1]));
                    Assert.Equal(1, C<DataGridView>(d[3]).Rows.Count);
                    Assert.Single(Col("SELECT ID FROM " + d[4] + " WHERE RegNo = @r"));
                }
                Tab("tabPage1");
                Set("txtSurName", "Silva");
                // Saving an existing lecturer asks for confirmation first, so the answers are Yes
                // and then OK.
                Assert.Equal(new[] { "Confirm to Update Lecturer Details", "Lecturer Details Successfully Updated" }, Click("btnSave", "Yes", "OK"));
                // CONCAT_WS joins the columns with '|'. This checks that the new surname was
                // stored and that the other personal fields survived the update.
                Assert.Equal(new[] { "Silva|Rev.|Religious|Theology|Catholic|1970-05-04" }, Col("SELECT CONCAT_WS('|',Surname,Title,CivilStatus,Department,Religion,DOB) FROM tbllecture WHERE RegNo = @r"));

                // View by double-click, then print the profile.
                var g = Find("T6");
                // After the grid's double-click handler runs for row 0, the screen shows the Print
                // button.
                Ui.Call(lec, "dataGrid_Lecture_CellDoubleClick", g, new DataGridViewCellEventArgs(1, 0));
                Assert.True(C<Button>("btnPrint").Visible);
                // Print opens a report viewer window, which is closed at once; the report tables
                // it filled are then read from the shared data set.
                Assert.Equal(new[] { "Report Viewer" }, Dialogs(C<Button>("btnPrint").PerformClick, f => f.Close()));
                DataRow r = MC.ds.Tables["rptLecturer"].Rows.Cast<DataRow>().Single();
                Assert.Equal(new object[] { Reg, "Nimal T6", "Rev.", "Catholic", "Yes" }, new[] { r["LecID"], r["Name"], r["Title"], r["Religion"], MC.ds.Tables["rptOfzUse2"].Rows[0]["ID"] });
                Assert.True(File.Exists(r["img"].ToString().Substring("file:///".Length)));
                Assert.Equal("Permanent|Seminary", string.Join("|", MC.ds.Tables["rptEmployment"].Rows[0].ItemArray.Take(2)));
                // Each detail report table holds exactly the one row added earlier.
                foreach (string[] d in Details)
                    Assert.Equal(1, MC.ds.Tables[d[5]].Rows.Count);

                // Each detail tab removes its row; Save then updates the loaded lecturer, not the one
                // whose ID the last removed row had.
                Find("Nimal T6");
                Click("btnUpdate");
                foreach (string[] d in Details)
                {
                    Tab(d[0]);
                    // Delete asks for confirmation before its notice, and only the last message is
                    // checked.
                    Assert.Equal("Data Deleted", Click(d[2], "Yes", "OK").Last());
                    Assert.Equal(0, C<DataGridView>(d[3]).Rows.Count);
                }
                Set("txtSurName", "Fernando");
                Assert.Equal("Lecturer Details Successfully Updated", Click("btnSave", "Yes", "OK").Last());
                // ORDER BY RegNo puts T6-L1 before T6-L2. The result shows the loaded lecturer got
                // the new surname while the lecturer whose ID the abstraction row carried kept its
                // own.
                Assert.Equal(new[] { "Fernando", "Other" }, Col("SELECT Surname FROM tbllecture WHERE RegNo IN (@r, 'T6-L2') ORDER BY RegNo"));

                // Deactivate.
                Find("T6");
                // Delete here only marks the lecturer Inactive; the row stays, as the status query
                // shows.
                Click("btnDelete", "Yes");
                Assert.Equal(new[] { "Inactive" }, Col("SELECT Status FROM tbllecture WHERE RegNo = @r"));
            });
        }

        [Fact]
        public void Save_RefusesAnEmptyRequiredFieldAndATakenRegistrationNo()
        {
            Open(() =>
            {
                Click("btnAddNew");
                FillPersonal("Dr.");
                Set("txtEmail", "");
                // A blank email stops Save with one message, and no lecturer row is written.
                Assert.Equal(new[] { "Enter Lecturer Email" }, Click("btnSave"));
                Assert.Empty(Col("SELECT ID FROM tbllecture WHERE RegNo = @r"));
                Set("txtEmail", "nimal@t6.lk");
                Assert.Equal(new[] { "New Lecturer Registration Complete" }, Click("btnSave"));
                // A photo chosen for the taken number does not replace the stored lecturer's photo.
                string stored = MC.INI.Read("IMGPATH", "value") + "/LecturePhoto/" + Reg + ".jpg";
                // Removing the stored photo lets the check after the refused save tell whether a
                // new photo was copied.
                File.Delete(stored);
                FillPersonal("Dr.");
                C<TextBox>("txtPath").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "t6-photo.jpg");
                using (var b = new Bitmap(40, 50)) b.Save(C<TextBox>("txtPath").Text, System.Drawing.Imaging.ImageFormat.Jpeg);
                // A second registration under the taken number is refused. The refusal clears the
                // ID box, leaves a single row and writes no photo.
                Assert.Equal(new[] { "Lecturer ID is Already Exist" }, Click("btnSave"));
                Assert.Equal("", C<TextBox>("txtLecID").Text);
                Assert.Single(Col("SELECT ID FROM tbllecture WHERE RegNo = @r"));
                Assert.False(File.Exists(stored));
                // A detail row needs its own required fields.
                Set("txtLecID", Reg);
                Tab("tabPage5");
                Set("cboEmploymentType", "Visiting"); Set("txtEmploymentOrg", "Seminary");
                // Adding an employment row with the department empty is refused with one message
                // and writes nothing.
                Assert.Equal(new[] { "Enter Employment Department" }, Click("btnEmploymentAdd"));
                Assert.Empty(Col("SELECT ID FROM tbllec_employment WHERE RegNo = @r"));
            });
        }
    }
}
