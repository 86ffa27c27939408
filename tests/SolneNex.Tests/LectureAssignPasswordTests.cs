/*
 * Tests the lecture assignment and password change screens against the database reached by the
 * MysqlExecute and Mysqldr helpers. OlderDb turns positional values into @p0, @p1 parameters and
 * reads results back as pipe-joined strings, so a whole row compares in one assertion. Each test
 * class seeds rows marked with a J7 or J8 prefix in its constructor and shows the shared MC form.
 * In Dispose it passes the form to Ui.Put and deletes every row carrying those prefixes; the
 * constructor runs the same cleanup first, clearing leftovers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SolneNex.Forms;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>Statements on the MySQL server of the older layer, values as @p0, @p1, ...</summary>
    static class OlderDb
    {
        static List<MySqlParameter> Para(object[] values)
        {
            return values.Select((v, i) => new MySqlParameter("@p" + i, v)).ToList();
        }

        public static void Run(string sql, params object[] values)
        {
            new MysqlExecute.EXecute().InsertUpdate(sql, Para(values));
        }

        /// <summary>The rows of a query, each as its columns joined by "|".</summary>
        public static string[] Rows(string sql, params object[] values)
        {
            var dr = new Mysqldr.Datareader();
            dr.Readerdata(sql, Para(values));
            var t = new DataTable();
            // DataTable.Load reads the whole reader before it is closed.
            t.Load(dr.Rread());
            dr.Conreaderclose();
            // A NULL column joins as an empty field, since DBNull prints as empty.
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }
    }

    /// <summary>frmLectureAssign lists, searches, adds, edits and deletes lecture assignments
    /// and previews a subject's timetable.</summary>
    public class LectureAssignTests : IDisposable
    {
        /// <summary>
        /// The tests drive the program's shared form instance, so state left by one test reaches
        /// the next unless Dispose resets it.
        /// </summary>
        readonly frmLectureAssign f = MC.lecasgn;
        /// <summary>
        /// DayNames[1] is Monday in the current culture's own language, matching the day-named
        /// column of the timetable grid.
        /// </summary>
        readonly string monday = DateTimeFormatInfo.CurrentInfo.DayNames[1];

        public LectureAssignTests()
        {
            // Cleanup runs first so rows left by an interrupted run do not duplicate the seeds.
            Dispose();
            OlderDb.Run("INSERT INTO tbldegree(Degree,DegreeCode) VALUES('J7 Degree','J7D')");
            OlderDb.Run("INSERT INTO tbllecture(RegNo,Name) VALUES('J7L1','J7 Ann'),('J7L2','J7 Ben')");
            // Two subjects of the one degree, year J7Y and semester J7S; only the first is placed
            // in a period below.
            OlderDb.Run("INSERT INTO tblsubjectsetup(Academic_Year,Semester,Subject,Subject_Code,Degree) VALUES" +
                   "('J7Y','J7S','J7 Logic','J7-101','J7 Degree'),('J7Y','J7S','J7 Ethics','J7-102','J7 Degree')");
            OlderDb.Run("INSERT INTO tblstudentregstration(RegNo,AcadamicYear) VALUES('J7R','J7Y')");
            // Two Monday periods; the assignment that follows puts the logic subject in period 2
            // only, which the Load test checks.
            OlderDb.Run("INSERT INTO tblperiodschedule(DegreeCode,Semester,Day,Period,TimeFrom,TimeTo) VALUES" +
                   "('J7D','J7S',@p0,'1','08:00','09:00'),('J7D','J7S',@p0,'2','09:00','10:00')", monday);
            OlderDb.Run("INSERT INTO tblsubjectassign(DegreeCode,Semester,Subject,Day,Period) VALUES('J7D','J7S','J7 Logic',@p0,'2')", monday);
            // Shown after seeding, so the lists the form fills hold the seeded rows; rows added
            // later need LoadCom, as the quote test does.
            f.Show();
        }

        public void Dispose()
        {
            Ui.Put(f);
            OlderDb.Run("DELETE FROM tbldegree WHERE Degree LIKE 'J7 %'");
            OlderDb.Run("DELETE FROM tbllecture WHERE RegNo LIKE 'J7L_'");
            OlderDb.Run("DELETE FROM tblsubjectsetup WHERE Academic_Year = 'J7Y'");
            OlderDb.Run("DELETE FROM tblstudentregstration WHERE RegNo = 'J7R'");
            OlderDb.Run("DELETE FROM tblperiodschedule WHERE DegreeCode LIKE 'J7_'");
            OlderDb.Run("DELETE FROM tblsubjectassign WHERE DegreeCode LIKE 'J7_'");
            // Assignments are matched by lecturer name, which for every lecturer seeded here
            // starts with "J7 ".
            OlderDb.Run("DELETE FROM tbllectureassign WHERE LecName LIKE 'J7 %'");
        }

        T C<T>(string name) { return Ui.Get<T>(f, name); }

        /// <summary>
        /// Subject is picked last, after degree, year and semester; the later checks of
        /// txtDegreeCode and txtSbjtCode show the form fills the codes from these picks.
        /// </summary>
        void Pick(string lecturer, string subject, string degree = "J7 Degree", string semester = "J7S")
        {
            C<ComboBox>("cboLecName").SelectedItem = lecturer;
            C<ComboBox>("cboDegree").SelectedItem = degree;
            C<ComboBox>("cboYear").SelectedItem = "J7Y";
            C<ComboBox>("cboSemester").SelectedItem = semester;
            C<ComboBox>("cboSubject").SelectedItem = subject;
        }

        void Select(string lecturer)
        {
            // First throws when no row has that lecturer, failing the test; setting CurrentCell
            // marks the row that Update and Delete then act on.
            DataGridViewRow row = f.dataGrid_LecAssign.Rows.Cast<DataGridViewRow>().First(r => r.Cells["LecName"].Value.ToString() == lecturer);
            f.dataGrid_LecAssign.CurrentCell = row.Cells["LecName"];
        }

        string[] Saved()
        {
            // The first column is a MySQL comparison, 1 when the assignment's RegNo equals the
            // lecturer's ID, so each row shows the assignment refers to the right lecturer; rows
            // come back ordered by lecturer name.
            return OlderDb.Rows("SELECT a.RegNo = l.ID, LecName, Degree, Semester, Subject, SubjectCode FROM tbllectureassign a " +
                           "JOIN tbllecture l ON l.Name = a.LecName WHERE LecName LIKE 'J7 %' ORDER BY LecName");
        }

        [Fact]
        public void AddEditDeleteAndSearch()
        {
            // Each new assignment needs Add New before the picks; Save then asks for confirmation
            // and reports completion.
            foreach (string[] a in new[] { new[] { "J7 Ann", "J7 Logic" }, new[] { "J7 Ben", "J7 Ethics" } })
            {
                C<Button>("btnAddnew").PerformClick();
                Pick(a[0], a[1]);
                Assert.Equal(new[] { "Confirm to add New Lecture Assign", "New Lecture Assign Complete" },
                    Ui.Answer(f.btnSave.PerformClick, "Yes", "OK"));
            }
            // Subject codes come from the setup rows, not from the picks.
            Assert.Equal(new[] { "1|J7 Ann|J7 Degree|J7S|J7 Logic|J7-101", "1|J7 Ben|J7 Degree|J7S|J7 Ethics|J7-102" }, Saved());

            Select("J7 Ben");
            // Update loads the current row into the fields and turns Save into Update.
            C<Button>("btnUpdate").PerformClick();
            Assert.Equal("Update", f.btnSave.Text);
            Assert.Equal("J7 Ben", C<ComboBox>("cboLecName").Text);
            Assert.Equal("J7D", C<TextBox>("txtDegreeCode").Text);
            Assert.Equal("J7-102", C<TextBox>("txtSbjtCode").Text);
            // Moving the second assignment to the other lecturer leaves both on one lecturer, so
            // their order under ORDER BY LecName is not fixed and the result is sorted below.
            Pick("J7 Ann", "J7 Ethics");
            Assert.Equal(new[] { "Confirm to Update Lecture Assign", "Lecture Assign Update Complete" },
                Ui.Answer(f.btnSave.PerformClick, "Yes", "OK"));
            Assert.Equal(new[] { "1|J7 Ann|J7 Degree|J7S|J7 Ethics|J7-102", "1|J7 Ann|J7 Degree|J7S|J7 Logic|J7-101" },
                Saved().OrderBy(s => s).ToArray());

            // Typing into the search box filters the grid at once, with no button pressed.
            f.txtSearch.Text = "J7 Ann";
            Assert.Equal(2, f.dataGrid_LecAssign.Rows.Count);
            Select("J7 Ann");
            // Answering No leaves the row in the table.
            Ui.Answer(C<Button>("btnDelete").PerformClick, "No");
            Assert.Equal(2, Saved().Length);
            Assert.Equal(new[] { "Confirm to Delete Lecture\nWarning : [Data will be Deleted Permanently]", "Assigned Lecture Deleted" },
                Ui.Answer(C<Button>("btnDelete").PerformClick, "Yes", "OK"));
            Assert.Single(Saved());
            // With the grid empty, Delete and Update show no message and change nothing.
            f.txtSearch.Text = "J7 Nobody";
            Assert.Equal(0, f.dataGrid_LecAssign.Rows.Count);
            Assert.Empty(Ui.Answer(() => { C<Button>("btnDelete").PerformClick(); C<Button>("btnUpdate").PerformClick(); }, "Yes", "OK"));
            Assert.Single(Saved());
        }

        [Fact]
        public void Load_ShowsTheSubjectInItsPeriodsOfTheSchedule()
        {
            C<Button>("btnAddnew").PerformClick();
            Pick("J7 Ann", "J7 Logic");
            // Load builds the timetable from the period schedule for the picked degree and
            // semester.
            C<Button>("btnLoad").PerformClick();
            DataGridView g = f.dataGridLecTimeTable;
            // Two leading columns, period and time, then seven more, which the last assertion
            // treats as day cells.
            Assert.Equal(9, g.ColumnCount);
            Assert.Equal(new[] { "1", "2" }, g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Period"].Value).ToArray());
            // Row 1 is period 2; its time cell joins TimeFrom and TimeTo with " - ".
            Assert.Equal("09:00 - 10:00", g.Rows[1].Cells[1].Value);
            Assert.Equal("J7 Logic", g.Rows[1].Cells[monday].Value);
            // Exactly one non-empty day cell in the grid: the subject appears only where
            // tblsubjectassign places it, not in period 1.
            Assert.Single(g.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>().Skip(2)), c => (string)c.Value != "");
        }

        [Fact]
        public void AddAndLoad_TakeNamesWithAQuote()
        {
            // Names with an apostrophe check that the form's queries accept them; here they go in
            // as parameters, so seeding itself does not break on the quote.
            OlderDb.Run("INSERT INTO tbllecture(RegNo,Name) VALUES('J7L3',@p0)", "J7 O'Neil");
            OlderDb.Run("INSERT INTO tbldegree(Degree,DegreeCode) VALUES(@p0,'J7M')", "J7 Master's");
            OlderDb.Run("INSERT INTO tblsubjectsetup(Academic_Year,Semester,Subject,Subject_Code,Degree) VALUES('J7Y',@p0,@p1,'J7-201',@p2)", "J7 Lent's", "J7 Paul's Letters", "J7 Master's");
            OlderDb.Run("INSERT INTO tblperiodschedule(DegreeCode,Semester,Day,Period,TimeFrom,TimeTo) VALUES('J7M',@p0,@p1,'1','08:00','09:00')", "J7 Lent's", monday);
            OlderDb.Run("INSERT INTO tblsubjectassign(DegreeCode,Semester,Subject,Day,Period) VALUES('J7M',@p0,@p1,@p2,'1')", "J7 Lent's", "J7 Paul's Letters", monday);
            // Reloads the form's lists so the rows inserted in this test appear.
            f.LoadCom();
            C<Button>("btnAddnew").PerformClick();
            Pick("J7 O'Neil", "J7 Paul's Letters", "J7 Master's", "J7 Lent's");
            // Codes filled in from the quoted degree and subject show the lookups matched.
            Assert.Equal(new[] { "J7M", "J7-201" }, new[] { C<TextBox>("txtDegreeCode").Text, C<TextBox>("txtSbjtCode").Text });
            C<Button>("btnLoad").PerformClick();
            Assert.Equal("J7 Paul's Letters", f.dataGridLecTimeTable.Rows[0].Cells[monday].Value);
            Assert.Equal(new[] { "Confirm to add New Lecture Assign", "New Lecture Assign Complete" }, Ui.Answer(f.btnSave.PerformClick, "Yes", "OK"));
            Assert.Equal(new[] { "1|J7 O'Neil|J7 Master's|J7 Lent's|J7 Paul's Letters|J7-201" }, Saved());
        }
    }

    /// <summary>frmChangePW looks a web user up, changes the password, mails it through the
    /// SMTP stand-in and lists the users.</summary>
    public class ChangePasswordTests : IDisposable
    {
        readonly frmChangePW f = MC.cpw;
        /// <summary>
        /// Each sent message is a separate .eml file in this folder, which lies under SOLNENEX_RUN
        /// or a fixed default.
        /// </summary>
        static readonly string mail = Path.Combine(Environment.GetEnvironmentVariable("SOLNENEX_RUN") ?? "/var/tmp/solnenex", "smtp", "mail");

        public ChangePasswordTests()
        {
            Dispose();
            // Sync starts at 1 so the test can see a password change set it to 0.
            OlderDb.Run("INSERT INTO tblwebuser(Username,Password,RegNo,Type,Sync) VALUES('j8stu','old','J8S1','Student','1'),('j8lec','old','J8L1','Lecturer','1')");
            // Surname and name are stored separately; the lookup shows them joined by a space,
            // surname first.
            OlderDb.Run("INSERT INTO tblstudentregstration(RegNo,SName,Name) VALUES('J8S1','Perera','Anne')");
            OlderDb.Run("INSERT INTO tbllecture(RegNo,Name) VALUES('J8L1','J8 Silva')");
            f.Show();
        }

        public void Dispose()
        {
            Ui.Put(f);
            OlderDb.Run("DELETE FROM tblwebuser WHERE Username LIKE 'j8%'");
            OlderDb.Run("DELETE FROM tblstudentregstration WHERE RegNo = 'J8S1'");
            OlderDb.Run("DELETE FROM tbllecture WHERE RegNo = 'J8L1'");
        }

        T C<T>(string name) { return Ui.Get<T>(f, name); }

        /// <summary>
        /// Sets the ID and invokes the KeyDown handler by name with Return, answering any message
        /// with OK; the result is empty when the user is found.
        /// </summary>
        string[] LookUp(string id)
        {
            C<TextBox>("txtID").Text = id;
            return Ui.Answer(() => Ui.Call(f, "txtID_KeyDown", C<TextBox>("txtID"), new KeyEventArgs(Keys.Return)), "OK").ToArray();
        }

        [Fact]
        public void ChangePassword_UpdatesTheRowMailsItAndListsTheUsers()
        {
            Assert.Empty(LookUp("j8stu"));
            Assert.Equal("J8S1", C<TextBox>("txtRegno").Text);
            Assert.Equal("Perera Anne", C<TextBox>("txtName").Text);
            // A password specific to this run, so its mail can be told apart from mail left by
            // earlier runs.
            string pw = "n" + DateTime.Now.Ticks % 100000000;
            C<TextBox>("txtpw").Text = pw;
            Assert.Equal(new[] { "Are You Sure To Change Password", "Password Changed" }, Ui.Answer(f.btnSave.PerformClick, "Yes", "OK"));
            Assert.Equal(new[] { pw + "|0" }, OlderDb.Rows("SELECT Password, Sync FROM tblwebuser WHERE Username = 'j8stu'"));
            // Single fails unless exactly one mail quotes the password in single quotes.
            string sent = Directory.GetFiles(mail, "*.eml").Select(File.ReadAllText).Single(m => m.Contains("'" + pw + "'"));
            // The mail is checked by its recipient header and its subject.
            Assert.Contains("X-Rcpt-To: <admin@mail.example>", sent);
            Assert.Contains("Subject: New Password", sent);
            // The list on the form shows the user with the new password.
            Assert.Contains(f.dataGrid_ChangedPW.Rows.Cast<DataGridViewRow>(), r => r.Cells["Username"].Value.ToString() == "j8stu" && r.Cells["Password"].Value.ToString() == pw);
            // The ID box is cleared after saving.
            Assert.Equal("", C<TextBox>("txtID").Text);
        }

        [Fact]
        public void LookUpAndSave_RefuseWhatTheCodeChecks()
        {
            Assert.Empty(LookUp("j8lec"));
            Assert.Equal("J8 Silva", C<TextBox>("txtName").Text);
            Assert.Equal(new[] { "User ID Not Found" }, LookUp("j8none"));
            // The refusals follow the order the code checks them: missing ID, missing password, a
            // No answer, an unknown ID.
            C<TextBox>("txtID").Text = "";
            C<TextBox>("txtpw").Text = "secret";
            Assert.Equal(new[] { "Enter User ID to Change Password" }, Ui.Answer(f.btnSave.PerformClick, "OK"));
            C<TextBox>("txtID").Text = "j8lec";
            C<TextBox>("txtpw").Text = "";
            Assert.Equal(new[] { "Enter Password to Change" }, Ui.Answer(f.btnSave.PerformClick, "OK"));
            C<TextBox>("txtpw").Text = "secret";
            Assert.Equal(new[] { "Are You Sure To Change Password" }, Ui.Answer(f.btnSave.PerformClick, "No"));
            C<TextBox>("txtID").Text = "j8none";
            Assert.Equal(new[] { "User ID Not Found" }, Ui.Answer(f.btnSave.PerformClick, "OK"));
            // Neither seeded password changed.
            Assert.Equal(new[] { "old", "old" }, OlderDb.Rows("SELECT Password FROM tblwebuser WHERE Username LIKE 'j8%'"));
        }

        [Fact]
        public void Save_ChangesTheUserTypedWithoutEnter()
        {
            Assert.Empty(LookUp("j8lec"));
            // The looked-up user is j8lec, but Save goes by the ID now in the box, so j8stu
            // changes and j8lec keeps its password.
            C<TextBox>("txtID").Text = "j8stu";
            C<TextBox>("txtpw").Text = "new8";
            Assert.Equal(new[] { "Are You Sure To Change Password", "Password Changed" }, Ui.Answer(f.btnSave.PerformClick, "Yes", "OK"));
            Assert.Equal(new[] { "j8lec|old", "j8stu|new8" }, OlderDb.Rows("SELECT Username, Password FROM tblwebuser WHERE Username LIKE 'j8%' ORDER BY Username"));
        }
    }
}
