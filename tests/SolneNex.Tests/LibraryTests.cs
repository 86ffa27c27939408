/*
 * Exercises the database and control helper classes against live servers: the MySQL helpers with
 * named parameters, the ODBC helpers with positional '?' parameters, keyboard navigation, registry
 * access, numeric text box formats and Obnodex's user checks. The MySQL and ODBC test classes each
 * rebuild tbllibtest with two known rows in their constructors, so every test sees the same data
 * whatever ran before. VerifyUserTests resets one test user and its rows in three user tables in
 * the same way. Several tests set the static UserInfo values directly before calling VerifyUser,
 * because its checks read those values rather than the database.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>The MySQL helpers (Mysqlcon, MysqlLoadcbo, Mysqldr, MysqlExecute, MysqlFillGrid,
    /// MysqlLoadLNo) against the MySQL server.</summary>
    public class MySqlLibraryTests
    {
        /// <summary>
        /// One executor is shared by the class; statements run through it take named @ parameters.
        /// </summary>
        static readonly MysqlExecute.EXecute ex = new MysqlExecute.EXecute();

        public MySqlLibraryTests()
        {
            // The table is created if absent and then emptied, so each test starts with exactly
            // ids 1 and 2.
            ex.InsertUpdate("CREATE TABLE IF NOT EXISTS tbllibtest (id INT, code VARCHAR(20), name VARCHAR(50))");
            ex.InsertUpdate("DELETE FROM tbllibtest");
            foreach (var r in new[] { "1,A1,Anna", "2,B2,Ben" })
            {
                string[] v = r.Split(',');
                ex.InsertUpdate("INSERT INTO tbllibtest VALUES(@id,@code,@name)", new List<MySqlParameter>
                    { new MySqlParameter("@id", v[0]), new MySqlParameter("@code", v[1]), new MySqlParameter("@name", v[2]) });
            }
        }

        [Fact]
        public void Connection_OpensTheDatabaseNamedInConfig()
        {
            using (var c = new Mysqlcon.DBconnection())
            {
                c.Conopen();
                // The open connection's database must equal the DBN value in data/config.ini.
                Assert.Equal(new rewrini.INIFile("data/config.ini").Read("DBN", "value"), c.Getcon().Database);
            }
        }

        [Fact]
        public void Datareader_ReadsRowsWrittenByExecute()
        {
            var dr = new Mysqldr.Datareader();
            dr.Readerdata("SELECT name FROM tbllibtest WHERE code = @c", new List<MySqlParameter> { new MySqlParameter("@c", "B2") });
            Assert.True(dr.Rread().Read());
            Assert.Equal("Ben", dr.Rread()["name"]);
            // The code matches one row, so the second Read returns false.
            Assert.False(dr.Rread().Read());
            dr.Conreaderclose();
        }

        [Fact]
        public void FillGridAndLoadCombo_ShowTheQueryRows()
        {
            var dgv = new DataGridView();
            // The grid is placed on a form so that data binding has a binding context and builds
            // its columns and rows.
            new Form().Controls.Add(dgv);
            new MysqlFillGrid.FillDataGrid().FillGrid("SELECT id, name FROM tbllibtest ORDER BY id", dgv);
            // FillGrid binds the grid to a DataSet whose table is named Data1; row 1 is the second
            // id.
            Assert.Equal("Data1", dgv.DataMember);
            Assert.Equal("Ben", ((System.Data.DataSet)dgv.DataSource).Tables["Data1"].Rows[1]["name"]);
            var cbo = new ComboBox();
            // The stale item shows that Lcbo empties the list before loading, leaving only the two
            // query rows.
            cbo.Items.Add("stale");
            new MysqlLoadcbo.LoadCombo().Lcbo("SELECT name FROM tbllibtest ORDER BY id", cbo);
            Assert.Equal(new object[] { "Anna", "Ben" }, new List<object>(System.Linq.Enumerable.Cast<object>(cbo.Items)).ToArray());
        }

        [Fact]
        public void LastNo_AddsOneAfterTrimming()
        {
            var ln = new MysqlLoadLNo.LastNo();
            // MAX(id) is 2, so the next number is 3.
            Assert.Equal(3, ln.LLNo("SELECT MAX(id) FROM tbllibtest"));
            // No rows gives 1.
            Assert.Equal(1, ln.LLNo("SELECT id FROM tbllibtest WHERE id < 0"));
            // Removing the prefix INV from INV0042 leaves 0042, which parses to 42, and adding one
            // gives 43.
            Assert.Equal(43, ln.LLNo("SELECT 'INV0042'", "INV"));
            // Mode 2 strips only the prefix: X0041 becomes 0041, giving 42.
            Assert.Equal(42, ln.LLNo("SELECT 'X0041'", "X", 2));
            // Mode 3 strips only the trailing text: 0041X becomes 0041, giving 42.
            Assert.Equal(42, ln.LLNo("SELECT '0041X'", "X", 3));
            // Mode 2 on X0041X leaves 0041X, which does not parse, so a FormatException escapes.
            Assert.Throws<FormatException>(() => ln.LLNo("SELECT 'X0041X'", "X", 2));
            Assert.Equal(1, ln.LLNo("SELECT 'X0041X'", "X", 4));
            ex.InsertUpdate("UPDATE tbllibtest SET id = 41 WHERE id = 2");
            // After id 2 becomes 41, MAX(id) is 41 and the next number is 42.
            Assert.Equal(42, ln.LLNo("SELECT MAX(id) FROM tbllibtest"));
            ex.InsertUpdate("DELETE FROM tbllibtest");
            // MAX over an empty table returns NULL, which gives 1 both without a prefix and with
            // one.
            Assert.Equal(1, ln.LLNo("SELECT MAX(id) FROM tbllibtest"));
            Assert.Equal(1, ln.LLNo("SELECT MAX(code) FROM tbllibtest", "INV"));
        }
    }

    /// <summary>The ODBC helpers (FillGrid, Loadcbo, LoadLNo, SQLcon, SQLdr, SQLexecute) against the
    /// SQL Server stand-in.</summary>
    public class OdbcLibraryTests
    {
        /// <summary>
        /// This executor takes a list of statements and runs them as one batch.
        /// </summary>
        static readonly SQLexecute.EXecute ex = new SQLexecute.EXecute();

        /// <summary>
        /// Run wraps each statement in a datalist without parameters and sends all of them in one
        /// call.
        /// </summary>
        static void Run(params string[] sql)
        {
            var l = new List<SQLexecute.datalist>();
            foreach (string s in sql) l.Add(new SQLexecute.datalist { sql = s });
            ex.InsertUpdate(l);
        }

        public OdbcLibraryTests()
        {
            // The literal values avoid parameters; the date, decimal and float columns feed the
            // format checks in FillGrid_FormatsDatesAndAmounts.
            Run("CREATE TABLE IF NOT EXISTS tbllibtest (id INT, code VARCHAR(20), name VARCHAR(50), day DATE, amount DECIMAL(10,2), rate FLOAT)",
                "DELETE FROM tbllibtest",
                "INSERT INTO tbllibtest VALUES(1,'A1','Anna','2026-01-05',12.5,1.5)",
                "INSERT INTO tbllibtest VALUES(2,'B2','Ben','2026-02-06',7,2.5)");
        }

        [Fact]
        public void Datareader_BindsParametersByPosition()
        {
            // ODBC binds parameters by position, so the "?" names carry no meaning and the list
            // order must match the placeholders.
            var dr = new SQLdr.Datareader();
            dr.Readerdata("SELECT name FROM tbllibtest WHERE code = ? AND id = ?",
                new List<OdbcParameter> { new OdbcParameter("?", "B2"), new OdbcParameter("?", 2) });
            Assert.True(dr.Rread().Read());
            Assert.Equal("Ben", dr.Rread()["name"]);
            dr.Conreaderclose();
        }

        [Fact]
        public void Connection_SelectorOtherThanOneReadsNumberedSections()
        {
            // Selector 1 reads the unnumbered sections and opens normally.
            using (var c = new SQLcon.DBconnection(1)) { c.Conopen(); Assert.Equal(System.Data.ConnectionState.Open, c.Getcon().State); }
            // config.ini has no ODBC2/DBN2 section, so selector 2 names no database.
            using (var c = new SQLcon.DBconnection(2))
            {
                c.Conopen();
                // DATABASE() returns no name here, and ToString on the resulting null value gives
                // the empty string.
                Assert.Equal("", new OdbcCommand("SELECT DATABASE()", c.Getcon()).ExecuteScalar().ToString());
            }
        }

        [Fact]
        public void Execute_RollsBackTheWholeBatchWhenOneStatementFails()
        {
            var batch = new List<SQLexecute.datalist>
            {
                new SQLexecute.datalist { sql = "INSERT INTO tbllibtest(id, name) VALUES(?, ?)", para = new List<OdbcParameter> { new OdbcParameter("?", 3), new OdbcParameter("?", "Cara") } },
                new SQLexecute.datalist { sql = "INSERT INTO tblnosuchtable VALUES(1)" }
            };
            // The exception message is the text of the failing statement.
            var e = Assert.Throws<ApplicationException>(() => ex.InsertUpdate(batch));
            Assert.Equal("INSERT INTO tblnosuchtable VALUES(1)", e.Message);
            // The batch list is emptied after the call even though it failed.
            Assert.Empty(batch);
            // MAX(id) is still 2, so the next number is 3; this shows the first insert in the
            // batch was rolled back with the failure.
            Assert.Equal(3, new LoadLNo.LastNo().LLNo("SELECT MAX(id) FROM tbllibtest"));
        }

        [Fact]
        public void FillGrid_FormatsDatesAndAmounts()
        {
            var dgv = new DataGridView();
            new Form().Controls.Add(dgv);
            // The positional parameter keeps only id 1, so Data1 holds one row.
            new FillGrid.FillDataGrid().FillGrid("SELECT day, amount, rate FROM tbllibtest WHERE id = ?", dgv, new List<OdbcParameter> { new OdbcParameter("?", 1) });
            Assert.Equal(1, ((System.Data.DataSet)dgv.DataSource).Tables["Data1"].Rows.Count);
            // Date columns get yyyy-MMM-dd, decimal columns get N2 aligned right, and float
            // columns are centred.
            Assert.Equal("yyyy-MMM-dd", dgv.Columns["day"].DefaultCellStyle.Format);
            Assert.Equal("N2", dgv.Columns["amount"].DefaultCellStyle.Format);
            Assert.Equal(DataGridViewContentAlignment.MiddleRight, dgv.Columns["amount"].DefaultCellStyle.Alignment);
            Assert.Equal(DataGridViewContentAlignment.MiddleCenter, dgv.Columns["rate"].DefaultCellStyle.Alignment);
        }

        [Fact]
        public void LoadCombo_TwoColumnsFirstItemAndBinding()
        {
            var lc = new Loadcbo.LoadCombo();
            var cbo = new ComboBox();
            // With two columns, each item joins them with '-'; the returned list holds only the
            // query rows, while the combo also gets the first item "All", making 3 items.
            List<string> l = lc.Lcbo("SELECT id, name FROM tbllibtest ORDER BY id", cbo, true, "All");
            Assert.Equal(new[] { "1-Anna", "2-Ben" }, l.ToArray());
            Assert.Equal(3, cbo.Items.Count);
            Assert.Equal("All", cbo.Items[0]);

            var f = new Form();
            var bound = new ComboBox();
            f.Controls.Add(bound);
            // The form is shown so the bound combo gets a binding context and its Text and
            // SelectedValue follow the data source.
            f.Show();
            // With an empty first-item text, index 1 is the second query row, shown by name with
            // its id as the value.
            lc.LcboFill("SELECT id, name FROM tbllibtest ORDER BY id", bound, true, "", 1);
            bound.SelectedIndex = 1;
            Assert.Equal("Ben", bound.Text);
            Assert.Equal("2", bound.SelectedValue);
            // Name and code are joined with " - " for display, and the id column is the value; the
            // "All" first item shifts the second row to index 2.
            lc.LcboFill("SELECT name, code, id FROM tbllibtest ORDER BY id", bound, true, "id", "All", 1);
            bound.SelectedIndex = 2;
            Assert.Equal("Ben - B2", bound.Text);
            Assert.Equal("2", bound.SelectedValue);
            f.Close();
        }

        [Fact]
        public void LastNo_TrimModes()
        {
            var ln = new LoadLNo.LastNo();
            Assert.Equal(1, ln.LLNo("SELECT id FROM tbllibtest WHERE id < 0"));
            // Without a mode, the prefix is stripped from both ends: X0041X becomes 0041, giving
            // 42.
            Assert.Equal(42, ln.LLNo("SELECT 'X0041X'", "X"));
            Assert.Equal(42, ln.LLNo("SELECT 'X0041'", "X", 2));
            Assert.Equal(42, ln.LLNo("SELECT '0041X'", "X", 3));
            // An empty prefix behaves like no prefix: MAX(id) 2 gives 3.
            Assert.Equal(3, ln.LLNo("SELECT MAX(id) FROM tbllibtest", ""));
        }
    }

    /// <summary>Keyboard navigation, registry, user rights (Obnodex) and text box formats (Tnum).</summary>
    public class ControlLibraryTests
    {
        static void Key(Control c, Keys k) { Ui.Call(c, "OnKeyDown", new KeyEventArgs(k)); }

        [Fact]
        public void KeyboardTabNavigator_EnterMovesOnOrClicksUpMovesBack()
        {
            var f = new Form();
            var t1 = new TextBox(); var t2 = new TextBox(); var b = new Button();
            int clicks = 0;
            b.Click += (s, e) => clicks++;
            f.Controls.AddRange(new Control[] { t1, t2, b });
            f.Show();
            // The navigator chains the listed controls in order.
            new NextControlNavigation.KeyboardTabNavigator().goToNextCtrl(new List<Control> { t1, t2, b });
            // Enter on a text box moves focus to the next control in the list.
            Key(t1, Keys.Return);
            Assert.Same(t2, f.ActiveControl);
            // Enter on the control just before the button clicks the button once and leaves focus
            // where it was.
            Key(t2, Keys.Return);
            Assert.Equal(1, clicks);
            Assert.Same(t2, f.ActiveControl);
            // Up moves focus to the previous control, and on the first control focus stays put.
            Key(t2, Keys.Up);
            Assert.Same(t1, f.ActiveControl);
            Key(t1, Keys.Up);
            Assert.Same(t1, f.ActiveControl);
            f.Close();
        }

        [Fact]
        public void AccessReg_WritesReadsAndDeletes()
        {
            var reg = new RegInfo.AccessReg(@"SOFTWARE\SolneNexTest");
            Assert.True(reg.Write("ProductID", "P-1"));
            Assert.Equal("P-1", reg.Read("ProductID"));
            // Writing an integer succeeds, yet Read returns null for it; here only string values
            // come back.
            Assert.True(reg.Write("Count", 5));
            Assert.Null(reg.Read("Count"));
            Assert.True(reg.DeleteKey("ProductID"));
            Assert.Null(reg.Read("ProductID"));
            // Deleting a value that is already gone returns false.
            Assert.False(reg.DeleteKey("ProductID"));
        }

        [Fact]
        public void AccDoub_LeaveFormatsAndKeyFilters()
        {
            var acc = new Tnum.AccDoub();
            TextBox t0 = new TextBox(), t2 = new TextBox(), t3 = new TextBox(), t1 = new TextBox(), num = new TextBox();
            // Each SetFormat call makes Leave pad the text to a fixed number of decimals, and
            // empty text becomes zero.
            acc.SetFormat0(new List<Control> { t0 });
            acc.SetFormat0_00(new List<Control> { t2 });
            acc.SetFormat0_000(new List<Control> { t3 });
            acc.SetFormat0_0(new List<Control> { t1 });
            Func<TextBox, string, string> leave = (t, s) => { t.Text = s; Ui.Call(t, "OnLeave", EventArgs.Empty); return t.Text; };
            Assert.Equal("0", leave(t0, ""));
            Assert.Equal("15", leave(t0, "15"));
            Assert.Equal("0.00", leave(t2, ""));
            Assert.Equal("12.00", leave(t2, "12"));
            Assert.Equal("12.50", leave(t2, "12.5"));
            // A trailing dot is padded too: 12. becomes 12.00, and 7.25 in the three-place box
            // becomes 7.250.
            Assert.Equal("12.00", leave(t2, "12."));
            Assert.Equal("7.000", leave(t3, "7"));
            Assert.Equal("7.500", leave(t3, "7.5"));
            Assert.Equal("7.250", leave(t3, "7.25"));
            Assert.Equal("7.0", leave(t1, "7"));
            Assert.Equal("7.0", leave(t1, "7."));

            Func<TextBox, char, bool> press = (t, c) => { var e = new KeyPressEventArgs(c); Ui.Call(t, "OnKeyPress", e); return e.Handled; };
            t2.Text = "1.5";
            // With one dot already in the text, a second '.' is rejected (Handled is true), digits
            // pass and letters are rejected.
            Assert.True(press(t2, '.'));
            Assert.False(press(t2, '4'));
            Assert.True(press(t2, 'a'));
            acc.SetFormatNumOn(new List<Control> { num });
            // SetFormatNumOn rejects the dot but lets backspace through.
            Assert.True(press(num, '.'));
            Assert.False(press(num, '\b'));
        }
    }
}

namespace SolneNex.Tests
{
    using Obnodex;

    /// <summary>Obnodex's VerifyUser against the user tables of the SQL Server stand-in.</summary>
    public class VerifyUserTests
    {
        /// <summary>
        /// Binds each value as a positional parameter in order and runs the statement as a one-item
        /// batch.
        /// </summary>
        internal static void Sql(string sql, params object[] values)
        {
            var p = new List<OdbcParameter>();
            foreach (object v in values) p.Add(new OdbcParameter("?", v));
            new SQLexecute.EXecute().InsertUpdate(new List<SQLexecute.datalist> { new SQLexecute.datalist { sql = sql, para = p } });
        }

        public VerifyUserTests()
        {
            foreach (string t in new[] { "tblUser", "tblUserPrivilege", "tblUserSections" })
                Sql("DELETE FROM " + t + " WHERE Username = ?", "libuser");
            Sql("INSERT INTO tblUser(Username,Password,Authority,PIN) VALUES(?,?,?,?)", "libuser", "pw", 1, "1234");
            // The flags are Save 1, Update 0 and Delete 1; the brackets quote column names that
            // are reserved words.
            Sql("INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)", "libuser", "Lecture", 1, 0, 1);
            Sql("INSERT INTO tblUserSections(Username,Sections) VALUES(?,?)", "libuser", "Students");
        }

        [Fact]
        public void IsExist_NeedsTheRightPassword()
        {
            Assert.False(VerifyUser.IsExist("libuser", "wrong"));
            // A null password is refused like a wrong one; a correct login puts the stored PIN in
            // UserInfo.
            Assert.False(VerifyUser.IsExist("libuser", null));
            Assert.True(VerifyUser.IsExist("libuser", "pw"));
            Assert.Equal("1234", UserInfo.PIN);
        }

        [Fact]
        public void GetAllAuth_RegistersModulesAndLoadsRights()
        {
            Assert.True(VerifyUser.IsExist("libuser", "pw"));
            // No message appears here. Each module entry is the module and its three flags joined
            // by '|', ending with '-', and sections are stored the same way.
            Assert.Empty(Ui.Answer(VerifyUser.GetAllAuth, "OK"));
            Assert.Equal("Lecture|1|0|1-", UserInfo.UserAuthLevel);
            Assert.Equal("Students-", UserInfo.UserAuthSectionLevel);
            var dr = new SQLdr.Datareader();
            dr.Readerdata("SELECT COUNT(*) FROM tblModule WHERE Module IN ('Lecture','UserMng','Company')");
            dr.Rread().Read();
            // After the call, tblModule holds all three of these modules.
            Assert.Equal(3, Convert.ToInt32(dr.Rread()[0]));
            dr.Conreaderclose();
        }

        [Fact]
        public void GetAuth_GrantsTheStoredRightsAndRefusesWithAMessage()
        {
            UserInfo.UserAuthLevel = "Lecture|1|0|1-";
            // With only the form name, the check looks for the module's entry; a number picks a
            // flag by position. Here 1 and 3 point at set flags, while 2 points at the zero flag,
            // which shows a message and returns false.
            Assert.True(VerifyUser.GetAuth("frmLecture"));
            Assert.False(VerifyUser.GetAuth("frmCompany"));
            Assert.True(VerifyUser.GetAuth("frmLecture", 1));
            Assert.True(VerifyUser.GetAuth("frmLecture", 3));
            bool r = true;
            Assert.Equal(new[] { "You haven't permission to a this operation" }, Ui.Answer(() => r = VerifyUser.GetAuth("frmLecture", 2), "OK"));
            Assert.False(r);
            // A module whose name holds another's grants only itself.
            UserInfo.UserAuthLevel = "LectureAssign|1|1|1-";
            Assert.False(VerifyUser.GetAuth("frmLecture"));
            Assert.False(VerifyUser.GetAuth("frmLecture", 1));
            UserInfo.UserAuthLevel = "";
            // An empty rights string grants nothing.
            Assert.False(VerifyUser.GetAuth("frmLecture", 1));
        }

        [Fact]
        public void SectionAuth_ShowsOnlyGrantedChildren()
        {
            var menu = new Panel();
            Control students = new Button { Name = "mnuStudents" }, lecturers = new Button { Name = "mnuLecturers2" }, lecture = new Button { Name = "mnuLecture" }, student = new Button { Name = "mnuStudent" };
            menu.Controls.AddRange(new[] { students, lecturers, lecture, student });
            UserInfo.UserAuthSectionLevel = "Students-";
            UserInfo.UserAuthLevel = "Lecture|1|0|1-";
            // Only children named by the prefix plus a granted section are shown: mnuStudents
            // matches, while mnuLecturers2 and mnuStudent do not.
            VerifyUser.GetSectionAuth(menu, "mnu", 1);
            Assert.True(students.Visible);
            Assert.False(lecturers.Visible);
            Assert.False(student.Visible);
            // GetSubSectionAuth matches children against the module names in UserAuthLevel
            // instead, so mnuLecture shows and mnuStudents hides.
            VerifyUser.GetSubSectionAuth(menu, "mnu", 1);
            Assert.True(lecture.Visible);
            Assert.False(students.Visible);
            // A module whose name holds another's shows only its own control.
            UserInfo.UserAuthLevel = "LectureAssign|1|0|1-";
            VerifyUser.GetSubSectionAuth(menu, "mnu", 1);
            Assert.False(lecture.Visible);
            UserInfo.UserAuthSectionLevel = "";
            // With no sections granted, the menu itself is hidden.
            VerifyUser.GetSectionAuth(menu, "mnu", 1);
            Assert.False(menu.Visible);
        }
    }
}
