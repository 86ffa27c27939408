/*
 * Drives the subject category screen and the transcript screen through their buttons and grids,
 * checking the confirmation and result messages and the data left behind. Select moves a grid's
 * current cell to the row holding a value, and the update and delete buttons then act on that row.
 * Seed writes one student with marks in two sections and an older transcript; each transcript test
 * seeds first, adds its own rows and then opens the form. After Print, Rows reads the printed data
 * back by table and column names.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SolneNex.View;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>frmSubjectCategorySetup and frmTranscript against the SQL Server stand-in.</summary>
    public class TranscriptTests
    {
        /// <summary>Clicks a button of f, answers Yes to its confirmation and OK to its message.</summary>
        static string[] Click(Form f, string button)
        {
            // The texts come back in order, so the expected arrays list the confirmation question
            // first and the result message second.
            return Ui.Answer(Ui.Get<Button>(f, button).PerformClick, "Yes", "OK").ToArray();
        }

        /// <summary>
        /// Forwards to VerifyUserTests.Sql so the seed lines below stay short.
        /// </summary>
        static void Sql(string sql, params object[] values) { VerifyUserTests.Sql(sql, values); }

        static string[] Column(DataGridView g, string col)
        {
            // Convert.ToString turns a null or DBNull cell into an empty string, so unset cells
            // compare as "".
            return g.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[col].Value)).ToArray();
        }

        static void Select(DataGridView g, string col, string value)
        {
            // Picks the first row whose column equals value; First throws when no row matches,
            // which fails the test right there.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[col].Value) == value).Cells[col];
        }

        [Fact]
        public void SubjectCategories_AddUpdateDeleteListedByOrder()
        {
            // Only categories starting 'J11 ' belong to this test, so rows from earlier runs are
            // removed and the grid is filtered down to them.
            Sql("DELETE FROM tblSubjectCategorySetup WHERE Category LIKE ?", "J11 %");
            var f = new frmSubjectCategorySetup();
            f.Show();
            Func<string[]> mine = () => Column(f.dataGrid_Degree, "Category").Where(c => c.StartsWith("J11 ")).ToArray();
            // An empty order counts as 0; an order past 32767 is kept.
            foreach (var c in new[] { new[] { "J11 Ethics", "" }, new[] { "J11 Logic", "40041" } })
            {
                // Each pass adds one category: Ethics with an empty order, then Logic with 40041.
                Ui.Get<Button>(f, "btnAddNew").PerformClick();
                Ui.Get<TextBox>(f, "txtCategory").Text = c[0];
                Ui.Get<TextBox>(f, "txtOrder").Text = c[1];
                Assert.Equal(new[] { "Confirm to Save", "New Category Added" }, Click(f, "btnSave"));
            }
            // Ethics, with order 0, lists before Logic at 40041.
            Assert.Equal(new[] { "J11 Ethics", "J11 Logic" }, mine());
            // Update: the selected row loads into the form; the new order moves it down.
            Select(f.dataGrid_Degree, "Category", "J11 Ethics");
            Ui.Get<Button>(f, "btnUpdate").PerformClick();
            // The empty order was stored as 0 and loads back as '0'.
            Assert.Equal(new[] { "J11 Ethics", "0" }, new[] { Ui.Get<TextBox>(f, "txtCategory").Text, Ui.Get<TextBox>(f, "txtOrder").Text });
            Ui.Get<TextBox>(f, "txtCategory").Text = "J11 Metaphysics";
            // 40042 is above Logic's 40041, so the renamed row moves after Logic.
            Ui.Get<TextBox>(f, "txtOrder").Text = "40042";
            Assert.Equal(new[] { "Confirm to Update", "Category Updated" }, Click(f, "btnSave"));
            Assert.Equal(new[] { "J11 Logic", "J11 Metaphysics" }, mine());
            Select(f.dataGrid_Degree, "Category", "J11 Logic");
            // The delete confirmation has two spaces before 'Delete' and must match exactly.
            Assert.Equal(new[] { "Confirm to  Delete", "Subject Deleted" }, Click(f, "btnDelete"));
            Assert.Equal(new[] { "J11 Metaphysics" }, mine());
            f.Close();
        }

        static string[][] Rows(string table, params string[] cols)
        {
            // Returns the chosen columns of every row in the named table as strings, in row order.
            return MC.ds.Tables[table].Rows.Cast<DataRow>().Select(r => cols.Select(c => Convert.ToString(r[c])).ToArray()).ToArray();
        }

        /// <summary>
        /// Student J12/001 of program J12P: in section "J12 Fundamental" (Order 1) Logic sat twice
        /// (45, then 72 in a repeat exam) and Ethics (82, printed under its reference code); in
        /// "J12 Optional" (Order 2) Greek (65). An older transcript holds protocol number 97.
        /// </summary>
        static void Seed(string y)
        {
            // Removes every J12 row from earlier runs before inserting, so each test can seed
            // afresh; y is the year text inside the protocol numbers.
            foreach (string t in new[] { "tblStudentMaster", "tblExamMarks", "tblTranscript", "tblTranscriptAdditional" })
                Sql("DELETE FROM " + t + " WHERE RegNo LIKE ?", "J12/%");
            foreach (string t in new[] { "tblSubjectAssign", "tblExamSetupBody", "tblSubjectBooksSetup" })
                Sql("DELETE FROM " + t + " WHERE ProgramCode = ?", "J12P");
            Sql("DELETE FROM tblProgramSetup WHERE Code = ?", "J12P");
            Sql("DELETE FROM tblSubjectSetup WHERE SubjectCode LIKE ?", "J12%");
            Sql("DELETE FROM tblSubjectCategorySetup WHERE Category LIKE ?", "J12 %");
            Sql("INSERT INTO tblStudentMaster(RegDate,RegNo,AcademicYear,ProgarmCode,SureName,Name,DOB,Status) VALUES(?,?,?,?,?,?,?,?)",
                new DateTime(2024, 9, 1), "J12/001", "J12-2024", "J12P", "Test", "Anna", new DateTime(2001, 3, 4), "ACTIVE");
            Sql("INSERT INTO tblProgramSetup(Code,Name) VALUES(?,?)", "J12P", "Bachelor of Philosophy");
            // Optional is inserted before Fundamental but has order 2, so the printed section
            // order follows Order and not insertion.
            Sql("INSERT INTO tblSubjectCategorySetup(Category,[Order]) VALUES(?,?)", "J12 Optional", 2);
            Sql("INSERT INTO tblSubjectCategorySetup(Category,[Order]) VALUES(?,?)", "J12 Fundamental", 1);
            // Each entry is SubjectCode, Subject, Category, ECTS, RefSubjectCode and Semester;
            // only Ethics has a reference code, and it prints under ETH-100.
            foreach (var s in new[] { "J12A1,Logic,J12 Fundamental,6,,1 - Semester", "J12A2,Ethics,J12 Fundamental,4,ETH-100,1 - Semester", "J12B1,Greek,J12 Optional,3,,2 - Semester" })
            {
                string[] v = s.Split(',');
                Sql("INSERT INTO tblSubjectSetup(SubjectCode,Subject,Category,ECTS,RefSubjectCode) VALUES(?,?,?,?,?)", v[0], v[1], v[2], int.Parse(v[3]), v[4]);
                Sql("INSERT INTO tblSubjectAssign(ProgramCode,AcademicYear,Semester,SubjectCode) VALUES(?,?,?,?)", "J12P", "J12-2024", v[5], v[0]);
            }
            // Each entry is ExamCode, Semester and Type; E3 is the repeat exam for semester 1.
            foreach (var e in new[] { "J12E1,1 - Semester,FirstAttempt", "J12E2,2 - Semester,FirstAttempt", "J12E3,1 - Semester,Repeat" })
            {
                string[] v = e.Split(',');
                Sql("INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type) VALUES(?,?,?,?,?)", v[0], "J12P", "J12-2024", v[1], v[2]);
            }
            // Each entry is ExamCode, SubjectCode and Marks; Logic has one mark in E1 and another
            // in the repeat E3.
            foreach (var m in new[] { "J12E1,J12A1,45", "J12E3,J12A1,72", "J12E1,J12A2,82", "J12E2,J12B1,65" })
            {
                string[] v = m.Split(',');
                Sql("INSERT INTO tblExamMarks(ExamCode,SubjectCode,RegNo,Marks) VALUES(?,?,?,?)", v[0], v[1], "J12/001", v[2]);
            }
            // A book shown in the transcript for Logic, which then prints as 'Logic - Organon'.
            Sql("INSERT INTO tblSubjectBooksSetup(ProgramCode,AcademicYear,Semester,SubjectCode,BookName,ShowInTranscript) VALUES(?,?,?,?,?,?)",
                "J12P", "J12-2024", "1 - Semester", "J12A1", "Organon", "YES");
            // An older transcript of another student holding number 97, so the next number this
            // year is expected to be 98.
            Sql("INSERT INTO tblTranscript(ProtocolNo,RegNo,ConferredDate,IssueDate,IssueTime,FinalResult) VALUES(?,?,?,?,?,?)",
                "DBC" + y + "97", "J12/000", DateTime.Today, DateTime.Today, DateTime.Now, "Fail");
        }

        [Fact]
        public void Transcript_SaveUpdateAdditionalExamAndPrint()
        {
            string y = DateTime.Now.ToString("yyyy");
            Seed(y);
            var f = new frmTranscript();
            f.Show();
            // New transcript: pick the student, tick a qualification and a result, save.
            Ui.Get<Button>(f, "btnAddNew").PerformClick();
            var uc = Ui.Get<Control>(f, "ucStudent1");
            var reg = Ui.Get<ComboBox>(uc, "cboRegNo");
            reg.SelectedItem = "J12/001";
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the handler
            // is called directly.
            Ui.Call(uc, "cboRegNo_SelectionChangeCommitted", reg, EventArgs.Empty);
            Ui.Get<CheckBox>(f, "chkq1").Checked = true;
            Ui.Get<RadioButton>(f, "rdoCumLaude").Checked = true;
            Assert.Equal(new[] { "Confirm to Save", "New Transcript Created" }, Click(f, "btnSave"));
            Select(f.dataGrid_Degree, "RegNo", "J12/001");
            // The new transcript gets 98, one past the seeded 97.
            Assert.Equal("DBC" + y + "98", Convert.ToString(f.dataGrid_Degree.CurrentRow.Cells["ProtocolNo"].Value));
            // Update it: the row loads into the form; the stored protocol number stays.
            Ui.Get<Button>(f, "btnUpdate").PerformClick();
            // The update loads the saved qualification tick back into the form.
            Assert.True(Ui.Get<CheckBox>(f, "chkq1").Checked);
            Ui.Get<RadioButton>(f, "rdoMagnaCumLaude").Checked = true;
            Assert.Equal(new[] { "Confirm to Update", "Transcript Updated" }, Click(f, "btnSave"));
            Select(f.dataGrid_Degree, "RegNo", "J12/001");
            // The stored number stays 98, and FinalResult holds the full text of the honour chosen
            // on the update.
            Assert.Equal(new[] { "DBC" + y + "98", "Best / MAGNA CUM LAUDE (USA B-VERY GOOD / THREE GRADE POINTS)" },
                new[] { "ProtocolNo", "FinalResult" }.Select(c => Convert.ToString(f.dataGrid_Degree.CurrentRow.Cells[c].Value)).ToArray());

            // Additional exam for the selected transcript's student: save, then load and update it.
            Ui.Get<Button>(f, "btnAditional").PerformClick();
            Ui.Get<ComboBox>(f, "cboExamName").Text = "IELTS";
            Ui.Get<ComboBox>(f, "cboHeldAt").Text = "British Council";
            Ui.Get<ComboBox>(f, "cboSubjectCode").SelectedItem = "J12B1";
            // Choosing the subject fills its semester and category from the seeded setup.
            Assert.Equal(new[] { "2 - Semester", "J12 Optional" }, new[] { Ui.Get<TextBox>(f, "txtSemester").Text, Ui.Get<ComboBox>(f, "cboCategory").Text });
            foreach (var t in new[] { "txtRefNo,R-7", "txtCertificateNo,C-9", "txtAchieved,Band", "txtLevel,C1", "txtGrade,A", "txtScore,7.5" })
                Ui.Get<TextBox>(f, t.Split(',')[0]).Text = t.Split(',')[1];
            Ui.Get<DateTimePicker>(f, "dateTimeHeldOn").Value = new DateTime(2024, 5, 6);
            // buttonSave1 saves the additional exam, and the grid then shows one row with score
            // 7.5.
            Assert.Equal(new[] { "Confirm to Save", "Data Added" }, Click(f, "buttonSave1"));
            Assert.Equal(new[] { "7.5" }, Column(f.dataGridView1, "Score"));
            f.dataGridView1.CurrentCell = f.dataGridView1.Rows[0].Cells[0];
            // Setting CurrentCell does not raise a cell click, so the handler is called directly
            // to load the row into the form.
            Ui.Call(f, "dataGridView1_CellClick", f.dataGridView1, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("C-9", Ui.Get<TextBox>(f, "txtCertificateNo").Text);
            Ui.Get<TextBox>(f, "txtScore").Text = "8";
            // With the row loaded, the same button now updates instead of adding.
            Assert.Equal(new[] { "Confirm to Update", "Data Updated" }, Click(f, "buttonSave1"));
            Assert.Equal(new[] { "8" }, Column(f.dataGridView1, "Score"));

            // Print: the repeated Logic marks average (45 + 72) / 2 = 58.5 -> 59; the section
            // closes on Ethics (ECTS 6 + 4, (59 + 82) / 2 = 70.5 -> 71); the additional exam gives
            // an extra row before Optional and replaces Greek's title.
            var shown = Ui.Dialogs(Ui.Get<Button>(f, "btnPrint").PerformClick, d => d.Close());
            Assert.Equal(new[] { "Report Viewer" }, shown);
            string ielts = "IELTS : Pass at Grade A - Overall Score 8";
            // Logic prints once with its two marks averaged, the section's last row carries total
            // 10 ECTS and average 71, and the additional exam row has ECTS 0 and its level C1 as
            // its mark.
            Assert.Equal(new[]
            {
                new[] { "J12A1", "Logic - Organon", "1 - 1  Semesters", "6", "59", "J12 Fundamental", "1", "", "" },
                new[] { "ETH-100", "Ethics", "1 - Semester", "4", "82", "J12 Fundamental", "1", "10", "71" },
                new[] { "J12B1", ielts, "2 - Semester", "0", "C1", "J12 Optional", "", "", "0" },
                new[] { "J12B1", ielts, "2 - Semester", "3", "65", "J12 Optional", "2", "3", "65" },
            }, Rows("rptTranscriptBody", "SubjectCode", "Subject", "Semester", "ECTS", "Marks", "Section", "SectionOrder", "TotECTS", "AvMarks"));
            // Footer running totals are 71 + 65 = 136 and 10 + 3 = 13 ECTS; each LastGrade matches
            // AverageTot / 2 rounded, as in 71 / 2 = 35.5 -> 36 and 136 / 2 = 68.
            Assert.Equal(new[]
            {
                new[] { "J12 Fundamental", "71", "10", "71", "10", "36" },
                new[] { "J12 Optional", "65", "3", "136", "13", "68" },
            }, Rows("rptTranscriptFooter", "Section", "Average", "ECTS", "AverageTot", "ECTSTot", "LastGrade"));
            string[] head = Rows("rptTranscript", "ProtocolNo", "Course", "Name", "DOB", "Summary", "Qulification", "Des").Single();
            // The name prints as name then surname, and the qualification appears as an HTML list
            // holding the ticked box's text.
            Assert.Equal(new[] { "Prot.No.DBC" + y + "98", "Bachelor of Philosophy", "Anna Test", "04.03.2001",
                "OVERALL SUMMARY: Successful Completion with <b>Best / MAGNA CUM LAUDE (USA B-VERY GOOD / THREE GRADE POINTS)</b>",
                "<ul><li>" + Ui.Get<CheckBox>(f, "chkq1").Text + "</li></ul>" }, head.Take(6).ToArray());
            // The additional exam's description must give the place, the date held, and the
            // reference and certificate numbers.
            Assert.Contains("IELTS was held at the British Council on 06.05.2024 (Ref. no. R-7; Certificate no. C-9;", head[6]);
            f.Close();
        }

        /// <summary>
        /// A section whose only mark is no whole number (Ethics "Pass", Logic unsat) averages 0;
        /// an afternoon issue time prints on the 12-hour clock.
        /// </summary>
        [Fact]
        public void Transcript_PrintsASectionWithoutWholeMarksAsZeroAndAnAfternoonTime()
        {
            string y = DateTime.Now.ToString("yyyy");
            Seed(y);
            // Logic loses its marks and Ethics gets a non-numeric mark, so Fundamental has no
            // whole marks left.
            Sql("DELETE FROM tblExamMarks WHERE RegNo = ? AND SubjectCode = ?", "J12/001", "J12A1");
            Sql("UPDATE tblExamMarks SET Marks = ? WHERE RegNo = ? AND SubjectCode = ?", "Pass", "J12/001", "J12A2");
            Sql("INSERT INTO tblTranscript(ProtocolNo,RegNo,ConferredDate,IssueDate,IssueTime,FinalResult) VALUES(?,?,?,?,?,?)",
                "DBC" + y + "98", "J12/001", DateTime.Today, DateTime.Today, DateTime.Today.AddHours(14.5), "Fail");
            var f = new frmTranscript();
            f.Show();
            Select(f.dataGrid_Degree, "RegNo", "J12/001");
            Ui.Dialogs(Ui.Get<Button>(f, "btnPrint").PerformClick, d => d.Close());
            // The first body row is Ethics with 'Pass', 4 ECTS and average 0.
            Assert.Equal(new[] { "ETH-100", "Pass", "4", "0" }, Rows("rptTranscriptBody", "SubjectCode", "Marks", "TotECTS", "AvMarks")[0]);
            Assert.Equal(new[] { "J12 Fundamental", "0" }, Rows("rptTranscriptFooter", "Section", "Average")[0]);
            Assert.Equal("02:30 PM", Rows("rptTranscript", "Time").Single()[0]);
            f.Close();
        }

        /// <summary>
        /// After DBC...99 the codes go on to 100 and 101; each Delete button removes the selected
        /// transcript or additional exam and no other.
        /// </summary>
        [Fact]
        public void Transcript_ProtocolNumbersPass99AndDeleteButtonsRemoveTheSelectedRow()
        {
            string y = DateTime.Now.ToString("yyyy");
            Seed(y);
            // With 99 taken, the next two numbers must be 100 and 101, listed after 97 and 99 even
            // though plain text order would put them first.
            Sql("INSERT INTO tblTranscript(ProtocolNo,RegNo,ConferredDate,IssueDate,IssueTime,FinalResult) VALUES(?,?,?,?,?,?)",
                "DBC" + y + "99", "J12/000", DateTime.Today, DateTime.Today, DateTime.Now, "Fail");
            // Two additional exams for the student, told apart by RefNo.
            foreach (string r in new[] { "R-1", "R-2" })
                Sql("INSERT INTO tblTranscriptAdditional(RegNo,ExamName,ExamHeldOn,RefNo,IssueDate) VALUES(?,?,?,?,?)",
                    "J12/001", "IELTS", DateTime.Today, r, DateTime.Today);
            var f = new frmTranscript();
            f.Show();
            var uc = Ui.Get<Control>(f, "ucStudent1");
            var reg = Ui.Get<ComboBox>(uc, "cboRegNo");
            // Two new transcripts for the same student, taking the two numbers after 99.
            for (int i = 0; i < 2; i++)
            {
                Ui.Get<Button>(f, "btnAddNew").PerformClick();
                reg.SelectedItem = "J12/001";
                Ui.Call(uc, "cboRegNo_SelectionChangeCommitted", reg, EventArgs.Empty);
                Assert.Equal(new[] { "Confirm to Save", "New Transcript Created" }, Click(f, "btnSave"));
            }
            // Strips the DBC prefix and year so the codes compare as bare numbers.
            Func<string[]> codes = () => Column(f.dataGrid_Degree, "ProtocolNo").Select(c => c.Replace("DBC" + y, "")).ToArray();
            Assert.Equal(new[] { "97", "99", "100", "101" }, codes());
            Select(f.dataGrid_Degree, "ProtocolNo", "DBC" + y + "100");
            // Only 100 is deleted; 101 remains.
            Assert.Equal(new[] { "Confirm to  Delete", "Transcript Deleted" }, Click(f, "btnDelete"));
            Assert.Equal(new[] { "97", "99", "101" }, codes());

            Select(f.dataGrid_Degree, "ProtocolNo", "DBC" + y + "101");
            // Opens the additional exams of the selected transcript's student, where only R-2 is
            // then selected and deleted.
            Ui.Get<Button>(f, "btnAditional").PerformClick();
            Select(f.dataGridView1, "RefNo", "R-2");
            Assert.Equal(new[] { "Confirm to  Delete", "Data Deleted" }, Click(f, "buttonDelete1"));
            Assert.Equal(new[] { "R-1" }, Column(f.dataGridView1, "RefNo"));
            f.Close();
        }

        [Fact]
        public void TranscriptGetModelAndGetList_ReturnOnlyTheAskedRows()
        {
            // Two transcripts, J12A/1 and J12A/2; GetList by RegNo must return only the first, and
            // GetModel by its ID must load that same row.
            Sql("DELETE FROM tblTranscript WHERE RegNo LIKE ?", "J12A/%");
            foreach (string n in new[] { "1", "2" })
                Sql("INSERT INTO tblTranscript(ProtocolNo,RegNo,ConferredDate,IssueDate,IssueTime,FinalResult) VALUES(?,?,?,?,?,?)",
                    "J12A-" + n, "J12A/" + n, DateTime.Today, DateTime.Today, DateTime.Now, "Pass");
            var c = SolneNex.Controller.TranscriptController.Instance;
            var listed = c.GetList("J12A/1");
            Assert.Equal(new[] { "J12A-1" }, listed.Select(t => t.ProtocolNo).ToArray());
            Assert.Equal("J12A/1", c.GetModel(listed[0].ID.ToString()).RegNo);
            Sql("DELETE FROM tblTranscript WHERE RegNo LIKE ?", "J12A/%");
        }
    }
}
