/*
 * Exercises TeldaTix's web transfer and sync controllers, along with several of SolneNex's own
 * controllers, against the shared database. Most tests first delete rows under their own code
 * prefix (J13-, J13A-), insert fixtures with VerifyUserTests.Sql, read IDs back through Col, and
 * then drive a controller. Controller writes show up in CMD.datalist, and the tests run
 * CMD.Execute before checking the tables, clearing the list before and after so no other test's
 * entries mix in. The static savetype, updatetype and deletetype settings pick a controller's
 * mode; tests set them inside try and put them back to None in finally, so later tests see the
 * default.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using SolneNex.Model;
using TeldaTix;
using TeldaTix.Controller;
using Xunit;
using CMD = SolneNex.Common.CMD;
using ExamType = SolneNex.Common.ExamType;
using TMC = TeldaTix.Common.MC;
using ManagerType = TeldaTix.Common.ManagerType;

namespace SolneNex.Tests
{
    /// <summary>TeldaTix's WebTask at WEBURL and its sync controllers on the SQL Server stand-in.</summary>
    public class TeldaTixTests
    {
        /// <summary>
        /// The log sits in the data folder under the base directory; the web test reads only what
        /// gets appended after it starts.
        /// </summary>
        static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "smslog.txt");

        /// <summary>
        /// Runs a query and returns the first column of every row as strings; each value becomes a
        /// positional '?' ODBC parameter, in the order given.
        /// </summary>
        static List<string> Col(string sql, params object[] values)
        {
            var p = values.Select(v => new OdbcParameter("?", v)).ToList();
            var dr = new SQLdr.Datareader();
            dr.Readerdata(sql, p);
            var l = new List<string>();
            while (dr.Rread().Read()) l.Add(dr.Rread()[0].ToString());
            dr.Conreaderclose();
            return l;
        }

        /// <summary>
        /// Builds one row per ID, each a dictionary with only an "ID" key parsed as long; this is
        /// the shape SetList takes, e.g. Rows("5", "9") gives two rows with IDs 5 and 9.
        /// </summary>
        static List<Dictionary<string, object>> Rows(params string[] ids)
        {
            return ids.Select(id => new Dictionary<string, object> { { "ID", long.Parse(id) } }).ToList();
        }

        /// <summary>
        /// Runs inside the separate domain: being static, DoCallBack can call it without a target,
        /// and the three answers go back through the domain's "answers" data slot in call order
        /// (marks POST, users GET, fails POST).
        /// </summary>
        static void CallWeb()
        {
            var web = new WebTask();
            AppDomain.CurrentDomain.SetData("answers", new[] { web.SendToWeb("sync/marks.php", "[{\"ID\":7}]"),
                web.GetFromWeb("sync/users.php"), web.SendToWeb("sync/fails.php", "[]") });
        }

        [Fact]
        public void WebTask_PostsAndGetsAtWebUrlAndLogs()
        {
            // The listener prefix and every expected request URL come from WEBURL in the ini file.
            string url = TMC.INI.Read("WEBURL", "value");
            // Remembering the log's size lets the check below skip lines written by earlier runs.
            long logStart = File.Exists(LogFile) ? new FileInfo(LogFile).Length : 0;
            var seen = new List<string>();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var server = new Thread(() =>
            {
                try
                {
                    // Serves exactly the three calls CallWeb makes, answering each with a JSON
                    // body numbered by its order; the third answers 500, which the assertions
                    // expect to come back as an empty answer and a logged exception.
                    for (int i = 0; i < 3; i++)
                    {
                        var c = listener.GetContext();
                        seen.Add(c.Request.HttpMethod + " " + c.Request.Url.AbsolutePath + " " + c.Request.ContentType + " "
                            + new StreamReader(c.Request.InputStream).ReadToEnd());
                        if (i == 2) c.Response.StatusCode = 500;
                        byte[] b = Encoding.UTF8.GetBytes("{\"answer\":" + i + "}");
                        c.Response.OutputStream.Write(b, 0, b.Length);
                        c.Response.Close();
                    }
                }
                catch (Exception) { } // the listener closed early: the requests seen tell
            }) { IsBackground = true };
            // A background thread, so a server stuck in GetContext cannot keep the test process
            // alive.
            server.Start();
            // The program's own domain names its folder with a trailing separator, which WebTask's
            // log path needs; the test runner's domain names it without one, so WebTask runs in a
            // domain set up as the program's is.
            var domain = AppDomain.CreateDomain("WebTask", null, new AppDomainSetup
                { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar });
            try
            {
                domain.DoCallBack(CallWeb);
                // The first two answers are the response bodies; the failed third comes back as an
                // empty string.
                Assert.Equal(new[] { "{\"answer\":0}", "{\"answer\":1}", "" }, (string[])domain.GetData("answers"));
                // Waits up to ten seconds for the server loop to finish its three requests before
                // the recorded requests are compared.
                Assert.True(server.Join(10000));
            }
            finally { AppDomain.Unload(domain); listener.Close(); }
            // Each request is recorded as method, path, content type and body; the GET also
            // carries application/json, with an empty body.
            Assert.Equal(new[] { "POST /sync/marks.php application/json [{\"ID\":7}]", "GET /sync/users.php application/json ",
                "POST /sync/fails.php application/json []" }, seen.ToArray());

            string log;
            using (var fs = new FileStream(LogFile, FileMode.Open, FileAccess.Read))
            {
                // Reading from logStart leaves out anything older than this test; the stream is
                // opened for reading only.
                fs.Position = logStart;
                log = new StreamReader(fs).ReadToEnd();
            }
            // Only lines starting with '[' count, and each is cut after its first '] ', so a line
            // like '[...] SE <url>' compares as 'SE <url>'.
            var lines = log.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(l => l.StartsWith("["))
                .Select(l => l.Substring(l.IndexOf("] ") + 2).TrimEnd()).ToArray();
            // Four lines: one per request, then the exception logged for the 500 answer.
            Assert.Equal(4, lines.Length);
            Assert.Equal(new[] { "SE " + url + "sync/marks.php", "SE " + url + "sync/users.php", "SE " + url + "sync/fails.php" }, lines.Take(3));
            Assert.StartsWith("System.Net.WebException: The remote server returned an error: (500)", lines[3]);
        }

        [Fact]
        public void SetListUpdate_MarksExactlyTheListedRowsSynced()
        {
            // The pending list is cleared first so that only this test's queued updates are
            // counted.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblWebUser WHERE RegNo LIKE ?", "J13-%");
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode = ?", "J13-EX");
            foreach (string n in new[] { "1", "2", "3" })
            {
                // Three users and three exam bodies, all starting unsynced with Sync '0'.
                VerifyUserTests.Sql("INSERT INTO tblWebUser(RegNo,Password,Type,Sync) VALUES(?,?,?,?)", "J13-" + n, "pw", "Student", "0");
                VerifyUserTests.Sql("INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type,Status,Sync) VALUES(?,?,?,?,?,?,?)",
                    "J13-EX", "P" + n, "2026", n, "FirstAttempt", "1", "0");
            }
            // IDs are ordered by RegNo and ProgramCode, so users[0] is J13-1, users[2] is J13-3
            // and bodies[1] is P2.
            var users = Col("SELECT ID FROM tblWebUser WHERE RegNo LIKE ? ORDER BY RegNo", "J13-%");
            var bodies = Col("SELECT ID FROM tblExamSetupBody WHERE ExamCode = ? ORDER BY ProgramCode", "J13-EX");

            // Users 1 and 3 are listed here; body P2 is then listed under Type3, which finally
            // resets.
            WebUserController.Instance.SetList(Rows(users[0], users[2])).Update();
            TMC.updatetype = ManagerType.Type3;
            try { ExamSetupBodyController.Instance.SetList(Rows(bodies[1])).Update(); }
            finally { TMC.updatetype = ManagerType.None; }
            // Two listed users plus one listed body give three pending entries, one per ID.
            Assert.Equal(3, CMD.datalist.Count);
            CMD.Execute();
            CMD.Cleardatalist();

            // Only listed rows turn to Sync 1: J13-2 and bodies P1 and P3 stay 0.
            Assert.Equal(new[] { "J13-1:1", "J13-2:0", "J13-3:1" }, WebUserController.Instance.GetList("J13-%")
                .Where(u => u.RegNo.StartsWith("J13-")).OrderBy(u => u.RegNo).Select(u => u.RegNo + ":" + u.Sync).ToArray());
            Assert.Equal(new[] { "P1:0", "P2:1", "P3:0" }, ExamSetupBodyController.Instance.GetListByExamCode("J13-EX")
                .OrderBy(b => b.ProgramCode).Select(b => b.ProgramCode + ":" + b.Sync).ToArray());
            VerifyUserTests.Sql("DELETE FROM tblWebUser WHERE RegNo LIKE ?", "J13-%");
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode = ?", "J13-EX");
        }

        [Fact]
        public void SolneNexSetListUpdate_OnAControllerOfItsOwnMarksTheListedRowsSynced()
        {
            // Same pattern with SolneNex's own controllers, each built fresh with a null argument;
            // both updatetype settings are set to Type3 and both are reset in finally.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblProgramSetup WHERE Code = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblStudentMaster WHERE RegNo = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode = ?", "J13-OWN");
            VerifyUserTests.Sql("INSERT INTO tblProgramSetup(Code,Name,Sync) VALUES(?,?,?)", "J13-OWN", "Own", "0");
            VerifyUserTests.Sql("INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)", "J13-OWN", "2026", 1, "S1", "1", "0");
            VerifyUserTests.Sql("INSERT INTO tblStudentMaster(RegDate,RegNo,DOB,Status,Sync) VALUES(?,?,?,?,?)",
                new DateTime(2026, 1, 2), "J13-OWN", new DateTime(2001, 3, 4), "ACTIVE", "0");
            VerifyUserTests.Sql("INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type,Status,Sync) VALUES(?,?,?,?,?,?,?)",
                "J13-OWN", "P", "2026", "1", "FirstAttempt", "1", "0");
            // Reads the ID of the J13-OWN row by the named column and takes the first match, so
            // the deletes above must leave exactly one such row per table.
            Func<string, string, string> id = (t, c) => Col("SELECT ID FROM " + t + " WHERE " + c + " = ?", "J13-OWN")[0];
            // Each controller is one of its own, as a screen builds it, not the shared Instance.
            MC.updatetype = SolneNex.Common.ManagerType.Type3;
            TMC.updatetype = ManagerType.Type3;
            try
            {
                new SolneNex.Controller.ProgramSetupController(null).SetList(Rows(id("tblProgramSetup", "Code"))).Update();
                new SolneNex.Controller.AcademicYearSemesterController(null).SetList(Rows(id("tblAcademicYearSemester", "ProgramCode"))).Update();
                new SolneNex.Controller.StudentMasterController(null).SetList(Rows(id("tblStudentMaster", "RegNo"))).Update();
                new SolneNex.Controller.ExamSetupBodyController(null).SetList(Rows(id("tblExamSetupBody", "ExamCode"))).Update();
            }
            finally { MC.updatetype = SolneNex.Common.ManagerType.None; TMC.updatetype = ManagerType.None; }
            CMD.Execute();
            CMD.Cleardatalist();
            // UNION ALL keeps one Sync per table in query order, so four '1's mean each of the
            // four rows was marked.
            Assert.Equal(new[] { "1", "1", "1", "1" }, Col("SELECT Sync FROM tblProgramSetup WHERE Code = ? UNION ALL SELECT Sync FROM tblAcademicYearSemester WHERE ProgramCode = ?"
                + " UNION ALL SELECT Sync FROM tblStudentMaster WHERE RegNo = ? UNION ALL SELECT Sync FROM tblExamSetupBody WHERE ExamCode = ?", "J13-OWN", "J13-OWN", "J13-OWN", "J13-OWN"));
            VerifyUserTests.Sql("DELETE FROM tblProgramSetup WHERE Code = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblStudentMaster WHERE RegNo = ?", "J13-OWN");
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode = ?", "J13-OWN");
        }

        [Fact]
        public void StaffAndStudentLoad_ANullDateOrStatusKeepsTheDefault()
        {
            // The staff row has no DOB, and the student row has no RegDate, DOB or Status, so
            // loading has to cope with those nulls.
            VerifyUserTests.Sql("DELETE FROM tblStaff WHERE RegNo = ?", "J13-NUL");
            VerifyUserTests.Sql("DELETE FROM tblStudentMaster WHERE RegNo = ?", "J13-NUL");
            VerifyUserTests.Sql("INSERT INTO tblStaff(RegNo,Title,Name,Status,Sync) VALUES(?,?,?,?,?)", "J13-NUL", "Fr", "Paul", "ACTIVE", "0");
            VerifyUserTests.Sql("INSERT INTO tblStudentMaster(RegNo,Name,Sync) VALUES(?,?,?)", "J13-NUL", "Anna", "0");
            try
            {
                var staff = SolneNex.Controller.StaffController.Instance.GetModelByRegNo("J13-NUL");
                // Name and DOB are joined into one string for a single assertion;
                // default(DateTime) is the value expected where DOB is null.
                Assert.Equal("Paul " + default(DateTime), staff.Name + " " + staff.DOB);
                Assert.Equal(default(DateTime), SolneNex.Controller.StaffController.Instance.GetList().Single(s => s.RegNo == "J13-NUL").DOB);
                var student = SolneNex.Controller.StudentMasterController.Instance.GetModelByRegNo("J13-NUL");
                // GetModelByRegNo and GetList must agree: null dates load as default(DateTime),
                // and a null Status loads as ACTIVE.
                Assert.Equal("Anna " + default(DateTime) + " " + default(DateTime) + " ACTIVE", student.Name + " " + student.RegDate + " " + student.DOB + " " + student.Status);
                var listed = SolneNex.Controller.StudentMasterController.Instance.GetList().Single(s => s.RegNo == "J13-NUL");
                Assert.Equal(default(DateTime) + " " + default(DateTime) + " ACTIVE", listed.RegDate + " " + listed.DOB + " " + listed.Status);
            }
            finally
            {
                VerifyUserTests.Sql("DELETE FROM tblStaff WHERE RegNo = ?", "J13-NUL");
                VerifyUserTests.Sql("DELETE FROM tblStudentMaster WHERE RegNo = ?", "J13-NUL");
            }
            // A reset of the shared staff record leaves no title of the last person behind.
            Staff.Instance.Title = "Fr";
            // Reset must clear Title to an empty string.
            Staff.Instance.Reset();
            Assert.Equal("", Staff.Instance.Title);
        }

        [Fact]
        public void ExamApplyAndExamMarksSave_InsertAMissingRowAndUpdateAnExistingOne()
        {
            // Runs twice: the pass with status '0' stores both rows, and the pass with '1' must
            // update those same rows instead of adding more.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblExamApply WHERE ExamCode = ?", "J13-EX");
            VerifyUserTests.Sql("DELETE FROM tblExamMarks WHERE ExamCode = ?", "J13-EX");
            var marks = new ExamMarks { ExamCode = "J13-EX", SubjectCode = "SUB1", RegNo = "J13-S", Sync = "0" };
            ExamMarksController.Instance.SetModel(marks);
            foreach (string status in new[] { "0", "1" })
            {
                // GetListByExamCode lists Status '1' only, so the row saved with '0' is not in it.
                var apply = ExamApplyController.Instance.GetListByExamCode("J13-EX");
                Assert.Empty(apply);
                // The row is added to the returned list before Save is called; the checks below
                // show it stored with this pass's status.
                apply.Add(new ExamApply(1) { ExamCode = "J13-EX", ExamName = "Finals", RegNo = "J13-S", SubjectCode = "SUB1", Status = status, Type = "Repeat" });
                TMC.savetype = ManagerType.None;
                ExamApplyController.Instance.Save();
                // marks is the model set before the loop, so changing its Marks changes what the
                // next Save writes: 55 on the first pass, 72 on the second.
                marks.Marks = status == "0" ? "55" : "72";
                TMC.savetype = ManagerType.Type1;
                try { ExamMarksController.Instance.Save(); }
                finally { TMC.savetype = ManagerType.None; }
                CMD.Execute();
                CMD.Cleardatalist();
                // A single Status row holding this pass's value shows the second pass updated the
                // row rather than inserting another.
                Assert.Equal(new[] { status }, Col("SELECT Status FROM tblExamApply WHERE ExamCode = ?", "J13-EX"));
                Assert.Equal(new[] { marks.Marks }, ExamMarksController.Instance.GetListByRegNo("J13-S").Select(m => m.Marks).ToArray());
            }
            // After the second pass the row holds Status '1', so it is listed now.
            Assert.Equal(new[] { "J13-S" }, ExamApplyController.Instance.GetListByExamCode("J13-EX").Select(a => a.RegNo).ToArray());
            VerifyUserTests.Sql("DELETE FROM tblExamApply WHERE ExamCode = ?", "J13-EX");
            VerifyUserTests.Sql("DELETE FROM tblExamMarks WHERE ExamCode = ?", "J13-EX");
        }

        [Fact]
        public void AcademicYearSemesterDelete_Type1RemovesOnlyItsSemester()
        {
            // Two semesters of one program and year; the model names semester 1, type S1.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-P");
            foreach (string n in new[] { "1", "2" })
                VerifyUserTests.Sql("INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)",
                    "J13-P", "2026", int.Parse(n), "S" + n, "1", "0");
            var model = AcademicYearSemester.Instance;
            model.ProgramCode = "J13-P";
            model.Year = "2026";
            model.No = 1;
            model.Type = "S1";
            // Under Type1 only the row matching the model is deleted, so S2 remains.
            TMC.deletetype = ManagerType.Type1;
            try { AcademicYearSemesterController.Instance.Delete(); }
            finally { TMC.deletetype = ManagerType.None; }
            CMD.Execute();
            CMD.Cleardatalist();
            Assert.Equal(new[] { "S2" }, Col("SELECT Type FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-P"));
            VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-P");
        }

        [Fact]
        public void ExamSetupBodyUpdate_StatusByExamCodeAndBodyWithItsTypeName()
        {
            // All three bodies start with Status 1 and Sync 1 and are then updated three different
            // ways, checked together at the end.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode IN (?,?,?)", "J13-ST", "J13-UP", "J13-S17");
            foreach (string c in new[] { "J13-ST", "J13-UP", "J13-S17" })
                VerifyUserTests.Sql("INSERT INTO tblExamSetupBody(ExamCode,ProgramCode,AcademicYear,Semester,Type,Status,Sync) VALUES(?,?,?,?,?,?,?)",
                    c, "P", "2026", "1", "FirstAttempt", "1", "1");
            int id = int.Parse(Col("SELECT ID FROM tblExamSetupBody WHERE ExamCode = ?", "J13-UP")[0]);
            // Type2 updates by exam code: the expected row keeps Semester 1 and FirstAttempt and
            // gets Status 0 and Sync 0.
            ExamSetupBodyController.Instance.SetModel(new ExamSetupBody(1) { ExamCode = "J13-ST", Status = "0", Sync = "0" });
            TMC.updatetype = ManagerType.Type2;
            try { ExamSetupBodyController.Instance.Update(); }
            finally { TMC.updatetype = ManagerType.None; }
            // The default update writes the model's fields to the row with this ID: Semester 2,
            // Type stored by its name 'Repeat', and Sync 0. Status is not set in the model, and
            // the expected row keeps 1.
            ExamSetupBodyController.Instance.SetModel(new ExamSetupBody(1)
                { ID = id, ExamCode = "J13-UP", ProgramCode = "P", AcademicYear = "2026", Semester = "2", Type = ExamType.Repeat, Sync = "0" });
            ExamSetupBodyController.Instance.Update();
            // The program's own twin of the controller updates the status the same way.
            SolneNex.Controller.ExamSetupBodyController.Instance.SetModel(new ExamSetupBody(1) { ExamCode = "J13-S17", Status = "0", Sync = "0" });
            MC.updatetype = SolneNex.Common.ManagerType.Type2;
            try { SolneNex.Controller.ExamSetupBodyController.Instance.Update(); }
            finally { MC.updatetype = SolneNex.Common.ManagerType.None; }
            CMD.Execute();
            CMD.Cleardatalist();
            // J13-S17 must end like J13-ST, showing SolneNex's controller under Type2 changes only
            // Status and Sync.
            Assert.Equal(new[] { "J13-S17 1 FirstAttempt 0 0", "J13-ST 1 FirstAttempt 0 0", "J13-UP 2 Repeat 1 0" },
                Col("SELECT CONCAT_WS(' ',ExamCode,Semester,Type,Status,Sync) FROM tblExamSetupBody WHERE ExamCode IN (?,?,?) ORDER BY ExamCode", "J13-ST", "J13-UP", "J13-S17"));
            VerifyUserTests.Sql("DELETE FROM tblExamSetupBody WHERE ExamCode IN (?,?,?)", "J13-ST", "J13-UP", "J13-S17");
        }

        [Fact]
        public void TblToJson_UploadsAnExamSetupsDateFromAndANullNumber()
        {
            // DateFrom is inserted as a DateTime and must come back as text in 'yyyy-MM-dd
            // HH:mm:ss' form, with a zero time.
            VerifyUserTests.Sql("DELETE FROM tblExamSetup WHERE ExamCode = ?", "J13-EX");
            VerifyUserTests.Sql("INSERT INTO tblExamSetup(ExamYear,ExamCode,ExamName,DateFrom,DateTo,Sync) VALUES(?,?,?,?,?,?)",
                "2026", "J13-EX", "Finals", new DateTime(2026, 5, 4), new DateTime(2026, 5, 8), "0");
            var row = new SolneNex.Controller.tblToJSON().ToJSON("tblExamSetup").Single(r => (string)r["ExamCode"] == "J13-EX");
            object from;
            // TryGetValue gives null for a missing key, so an absent DateFrom fails the equality
            // instead of throwing.
            Assert.Equal("2026-05-04 00:00:00", row.TryGetValue("DateFrom", out from) ? from : null);
            VerifyUserTests.Sql("DELETE FROM tblExamSetup WHERE ExamCode = ?", "J13-EX");
            // A semester whose number is not set yet goes up with its number empty.
            VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-JS");
            VerifyUserTests.Sql("INSERT INTO tblAcademicYearSemester(ProgramCode,Year,Type,Sync) VALUES(?,?,?,?)", "J13-JS", "2026", "S1", "0");
            try
            {
                var sem = new SolneNex.Controller.tblToJSON().ToJSON("tblAcademicYearSemester").Single(r => (string)r["ProgramCode"] == "J13-JS");
                // The No key must be present with a null value, not left out of the row.
                Assert.True(sem.ContainsKey("No"));
                Assert.Null(sem["No"]);
            }
            finally { VerifyUserTests.Sql("DELETE FROM tblAcademicYearSemester WHERE ProgramCode = ?", "J13-JS"); }
        }

        [Fact]
        public void WebUserGetModelAndGetList_ReturnOnlyTheAskedRows()
        {
            // Two users; GetModel by the first's ID must return J13A-1, and GetList("J13A-2") must
            // return only J13A-2.
            VerifyUserTests.Sql("DELETE FROM tblWebUser WHERE RegNo LIKE ?", "J13A-%");
            foreach (string n in new[] { "1", "2" })
                VerifyUserTests.Sql("INSERT INTO tblWebUser(RegNo,Password,Type,Sync) VALUES(?,?,?,?)", "J13A-" + n, "pw", "Student", "0");
            string first = Col("SELECT ID FROM tblWebUser WHERE RegNo = ?", "J13A-1")[0];
            Assert.Equal("J13A-1", WebUserController.Instance.GetModel(first).RegNo);
            Assert.Equal(new[] { "J13A-2" }, WebUserController.Instance.GetList("J13A-2").Select(u => u.RegNo).ToArray());
            VerifyUserTests.Sql("DELETE FROM tblWebUser WHERE RegNo LIKE ?", "J13A-%");
        }

        [Fact]
        public void ExamMarksAndExamApplySave_UnderscoreInRegNoMatchesOnlyItself()
        {
            // In a SQL LIKE pattern an underscore matches any one character, so J13A_S would match
            // J13AxS; the existing J13AxS rows (marks 40, status 0) show whether the saves treat
            // the underscore as itself.
            CMD.Cleardatalist();
            VerifyUserTests.Sql("DELETE FROM tblExamApply WHERE ExamCode = ?", "J13A-EX");
            VerifyUserTests.Sql("DELETE FROM tblExamMarks WHERE ExamCode = ?", "J13A-EX");
            VerifyUserTests.Sql("INSERT INTO tblExamMarks(ExamCode,SubjectCode,RegNo,Marks,Sync) VALUES(?,?,?,?,?)", "J13A-EX", "SUB1", "J13AxS", "40", "0");
            VerifyUserTests.Sql("INSERT INTO tblExamApply(ExamCode,ExamName,RegNo,SubjectCode,Status,Type) VALUES(?,?,?,?,?,?)",
                "J13A-EX", "Finals", "J13AxS", "SUB1", "0", "Repeat");
            ExamMarksController.Instance.SetModel(new ExamMarks { ExamCode = "J13A-EX", SubjectCode = "SUB1", RegNo = "J13A_S", Marks = "72", Sync = "0" });
            TMC.savetype = ManagerType.Type1;
            try { ExamMarksController.Instance.Save(); }
            finally { TMC.savetype = ManagerType.None; }
            // GetListByExamCode lists Status '1' only, so it starts empty here.
            var apply = ExamApplyController.Instance.GetListByExamCode("J13A-EX");
            apply.Add(new ExamApply(1) { ExamCode = "J13A-EX", ExamName = "Finals", RegNo = "J13A_S", SubjectCode = "SUB1", Status = "1", Type = "Repeat" });
            ExamApplyController.Instance.Save();
            CMD.Execute();
            CMD.Cleardatalist();
            // Each RegNo is joined on its own, so two rows under one key would show as '40,72'.
            Assert.Equal(new[] { "40", "72" }, new[] { "J13AxS", "J13A_S" }
                .Select(r => string.Join(",", Col("SELECT Marks FROM tblExamMarks WHERE ExamCode = ? AND RegNo = ?", "J13A-EX", r))).ToArray());
            Assert.Equal(new[] { "0", "1" }, new[] { "J13AxS", "J13A_S" }
                .Select(r => string.Join(",", Col("SELECT Status FROM tblExamApply WHERE ExamCode = ? AND RegNo = ?", "J13A-EX", r))).ToArray());
            VerifyUserTests.Sql("DELETE FROM tblExamApply WHERE ExamCode = ?", "J13A-EX");
            VerifyUserTests.Sql("DELETE FROM tblExamMarks WHERE ExamCode = ?", "J13A-EX");
        }
    }
}
