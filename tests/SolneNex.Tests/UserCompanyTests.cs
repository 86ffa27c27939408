/*
 * Tests the user management screen, the company screen and the older data helpers against the live
 * database. The forms are driven through Ui: private fields are set by reflection, buttons are
 * pressed, and each modal message is answered and its text compared. The database tests delete
 * their own fixed rows before they run and again at the end, so rows from a failed run do not
 * upset the next one. After each save, rights are read back through VerifyUser.GetAllAuth into
 * UserInfo, and each screen is a shared instance on MC that is shown and then released with
 * Ui.Put.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obnodex;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>UserMng (users, rights, sections) and Company (the company record).</summary>
    public class UserCompanyTests
    {
        /// <summary>
        /// Removes the four test user names from all three user tables. Because the names are
        /// fixed, rows of real users are never touched.
        /// </summary>
        static void ClearUsers()
        {
            foreach (string t in new[] { "tblUser", "tblUserPrivilege", "tblUserSections" })
                foreach (string u in new[] { "usmuser", "usmother", "usm_1", "usmx1" })
                    VerifyUserTests.Sql("DELETE FROM " + t + " WHERE Username = ?", u);
        }

        /// <summary>
        /// Reloads rights, which must raise no dialog, then sorts the dash-separated entries so the
        /// result does not depend on row order; for example "Lecture|1|0|1-Company|0|1|0-" becomes
        /// "Company|0|1|0-Lecture|1|0|1", and the empty entry left by the trailing dash is dropped.
        /// </summary>
        static string Rights()
        {
            Assert.Empty(Ui.Answer(VerifyUser.GetAllAuth, "OK"));
            return string.Join("-", UserInfo.UserAuthLevel.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x));
        }

        /// <summary>
        /// Runs a query with one parameter and returns the first column of its first row as an int,
        /// then closes the reader. It is meant for COUNT queries, which always yield a row.
        /// </summary>
        static int Count(string sql, string value)
        {
            var dr = new SQLdr.Datareader();
            dr.Readerdata(sql, new System.Collections.Generic.List<System.Data.Odbc.OdbcParameter> { new System.Data.Odbc.OdbcParameter("?", value) });
            dr.Rread().Read();
            int n = Convert.ToInt32(dr.Rread()[0]);
            dr.Conreaderclose();
            return n;
        }

        [Fact]
        public void UserMng_AddsAUserWithRightsChangesPasswordPinAndRightsAndDeletes()
        {
            ClearUsers();
            // Another user holds all three flags on Lecture, so the last check can show that
            // deleting usmuser left that row in place.
            VerifyUserTests.Sql("INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)", "usmother", "Lecture", 1, 1, 1);
            Assert.Empty(Ui.Answer(VerifyUser.GetAllAuth, "OK"));
            UserMng f = MC.usm;
            f.Show();
            try
            {
                var grid = Ui.Get<DataGridView>(f, "dgvModule");
                // Finds a module's row by the name in its first column. First throws if the module
                // is not in the grid.
                Func<string, DataGridViewRow> row = m => grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == m);
                var sections = Ui.Get<CheckedListBox>(f, "clbSections");
                // Add with no user name only warns and stores nothing.
                Assert.Equal(new[] { "Enter User Name" }, Ui.Answer(Ui.Get<Button>(f, "btnAdd").PerformClick, "OK"));

                Ui.Get<TextBox>(f, "txtUsername").Text = "usmuser";
                Ui.Get<TextBox>(f, "txtPassword").Text = "pw1";
                Ui.Get<NumericUpDown>(f, "nudAuthority").Value = 2;
                Ui.Get<TextBox>(f, "txtPIN").Text = "1111";
                // Cells 1 to 3 are the three flags in Rights order, so these ticks yield
                // Lecture|1|0|1 and Company|0|1|0.
                row("Lecture").Cells[1].Value = true;
                row("Lecture").Cells[3].Value = true;
                row("Company").Cells[2].Value = true;
                sections.SetItemChecked(sections.Items.IndexOf("Students"), true);
                Assert.Equal(new[] { "User Added" }, Ui.Answer(Ui.Get<Button>(f, "btnAdd").PerformClick, "OK"));
                Assert.True(VerifyUser.IsExist("usmuser", "pw1"));
                Assert.Equal(2, UserInfo.Authority);
                Assert.Equal("1111", UserInfo.PIN);
                Assert.Equal("Company|0|1|0-Lecture|1|0|1", Rights());
                // Each section name in this string is followed by a dash.
                Assert.Equal("Students-", UserInfo.UserAuthSectionLevel);

                // Reopened, the screen is empty; Enter in the user name box loads the user.
                f.Hide();
                f.Show();
                Assert.Equal(new object[] { "", "", 0m, false }, new object[] { Ui.Get<TextBox>(f, "txtUsername").Text, Ui.Get<TextBox>(f, "txtPIN").Text, Ui.Get<NumericUpDown>(f, "nudAuthority").Value, row("Lecture").Cells[1].Value });
                Ui.Get<TextBox>(f, "txtUsername").Text = "usmuser";
                // OnKeyDown is called by reflection because the box does not have focus; Enter
                // loads the named user into the screen.
                Ui.Call(Ui.Get<TextBox>(f, "txtUsername"), "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.Equal(new object[] { "pw1", "1111", 2m, "Students" }, new object[] { Ui.Get<TextBox>(f, "txtPassword").Text, Ui.Get<TextBox>(f, "txtPIN").Text, Ui.Get<NumericUpDown>(f, "nudAuthority").Value, string.Join(",", sections.CheckedItems.Cast<string>()) });
                // Reads the flag cells of Lecture and then Company in grid order: True, False,
                // True for Lecture and False, True, False for Company.
                Assert.Equal("True|False|True|False|True|False", string.Join("|", new[] { "Lecture", "Company" }.SelectMany(m => row(m).Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))));

                // Changing only the PIN leaves the rights and sections as they were.
                Ui.Get<TextBox>(f, "txtPIN").Text = "2222";
                Assert.Equal(new[] { "User Updated" }, Ui.Answer(Ui.Get<Button>(f, "btnUpdate").PerformClick, "OK"));
                Assert.True(VerifyUser.IsExist("usmuser", "pw1"));
                Assert.Equal("2222", UserInfo.PIN);
                Assert.Equal("Company|0|1|0-Lecture|1|0|1", Rights());
                Assert.Equal("Students-", UserInfo.UserAuthSectionLevel);

                // Changed ticks are written, a newly ticked module and a newly checked section gain
                // a row, and the other user's rights on the same module stay.
                Ui.Get<TextBox>(f, "txtPassword").Text = "pw2";
                // Clears Lecture's third flag, adds Company's first, and ticks ChangePW, which had
                // no row for this user until now.
                row("Lecture").Cells[3].Value = false;
                row("Company").Cells[1].Value = true;
                row("ChangePW").Cells[2].Value = true;
                sections.SetItemChecked(sections.Items.IndexOf("Administration"), true);
                Assert.Equal(new[] { "User Updated" }, Ui.Answer(Ui.Get<Button>(f, "btnUpdate").PerformClick, "OK"));
                Assert.False(VerifyUser.IsExist("usmuser", "pw1"));
                Assert.True(VerifyUser.IsExist("usmuser", "pw2"));
                Assert.Equal("ChangePW|0|1|0-Company|1|1|0-Lecture|1|0|0", Rights());
                // The sections are sorted before comparing because the stored order is not fixed.
                Assert.Equal("Administration-Students", string.Join("-", UserInfo.UserAuthSectionLevel.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).OrderBy(x => x)));

                // Answering No leaves the user in place.
                Assert.Equal(new[] { "Delete the user usmuser?" }, Ui.Answer(Ui.Get<Button>(f, "btnDelete").PerformClick, "No"));
                Assert.True(VerifyUser.IsExist("usmuser", "pw2"));
                Assert.Equal(new[] { "Delete the user usmuser?", "User Deleted" }, Ui.Answer(Ui.Get<Button>(f, "btnDelete").PerformClick, "Yes", "OK"));
                Assert.False(VerifyUser.IsExist("usmuser", "pw2"));
                // The other user's Lecture row still has all three flags, so the delete and the
                // updates were limited to usmuser.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM tblUserPrivilege WHERE Username = ? AND [Save] = 1 AND [Update] = 1 AND [Delete] = 1", "usmother"));
            }
            finally
            {
                // Releases the form's window so that a later ShowDialog does not open disabled,
                // then clears the test users even if an assertion failed.
                Ui.Put(f);
                ClearUsers();
            }
        }

        [Fact]
        public void UserMng_UpdateAndDeleteTouchOnlyTheUserNamed()
        {
            ClearUsers();
            // usmx1 would match usm_1 if the name were used as a LIKE pattern, where an underscore
            // stands for any one character, so this pair shows whether the other user is reached.
            foreach (string u in new[] { "usm_1", "usmx1" })
            {
                VerifyUserTests.Sql("INSERT INTO tblUser(Username,Password,Authority,PIN) VALUES(?,?,?,?)", u, "pw", 1, "1111");
                VerifyUserTests.Sql("INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)", u, "Lecture", 1, 1, 1);
            }
            Assert.Empty(Ui.Answer(VerifyUser.GetAllAuth, "OK"));
            UserMng f = MC.usm;
            f.Show();
            try
            {
                // A user name with an underscore changes and deletes that user alone.
                Ui.Get<TextBox>(f, "txtUsername").Text = "usm_1";
                Ui.Call(Ui.Get<TextBox>(f, "txtUsername"), "OnKeyDown", new KeyEventArgs(Keys.Return));
                Ui.Get<TextBox>(f, "txtPassword").Text = "pw2";
                Ui.Get<DataGridView>(f, "dgvModule").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "Lecture").Cells[3].Value = false;
                Assert.Equal(new[] { "User Updated" }, Ui.Answer(Ui.Get<Button>(f, "btnUpdate").PerformClick, "OK"));
                Assert.True(VerifyUser.IsExist("usm_1", "pw2"));
                Assert.True(VerifyUser.IsExist("usmx1", "pw"));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM tblUserPrivilege WHERE Username = ? AND [Delete] = 1", "usmx1"));
                Assert.Equal(new[] { "Delete the user usm_1?", "User Deleted" }, Ui.Answer(Ui.Get<Button>(f, "btnDelete").PerformClick, "Yes", "OK"));
                Assert.False(VerifyUser.IsExist("usm_1", "pw2"));
                Assert.True(VerifyUser.IsExist("usmx1", "pw"));
            }
            finally
            {
                Ui.Put(f);
                ClearUsers();
            }
        }

        [Fact]
        public void Company_SavesWithALogoLoadsBackAndUpdates()
        {
            // The trailing % removes every leftover company whose name starts with usmco.
            VerifyUserTests.Sql("DELETE FROM tblCompany WHERE CompanyName LIKE ?", "usmco%");
            string png = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "usmlogo.png");
            // An 8 by 6 image with one red pixel at (1,1) lets the logo's round trip be checked by
            // its size and by that pixel.
            using (var b = new Bitmap(8, 6))
            {
                b.SetPixel(1, 1, Color.Red);
                b.Save(png, ImageFormat.Png);
            }
            SolneNex.Forms.Company f = MC.comp;
            f.Show();
            try
            {
                f.CompanyName = "usmco One";
                f.Address1 = "1 Road";
                f.Address2 = "Town";
                f.TP = "0111";
                f.Email = "a@usmco.test";
                f.Web = "usmco.test";
                // The logo button opens a file dialog, which PickFile fills with the PNG path
                // before it presses Open.
                Ui.Dialogs(Ui.Get<Button>(f, "btnLogo").PerformClick, d => Ui.PickFile(d, png));
                Assert.Equal(new[] { "Company Details Saved" }, Ui.Answer(Ui.Get<Button>(f, "btnSave").PerformClick, "OK"));

                f.Hide();
                // Some fields and the logo are emptied before the form is shown again, so the
                // values checked next can only come from the stored record.
                f.CompanyName = f.Address1 = f.TP = "";
                f.Logo = null;
                f.Show();
                Assert.Equal(new[] { "usmco One", "1 Road", "Town", "0111", "a@usmco.test", "usmco.test" }, new[] { f.CompanyName, f.Address1, f.Address2, f.TP, f.Email, f.Web });
                // The red pixel must come back exactly, so the stored logo keeps the image without
                // changing that pixel.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)f.Logo).GetPixel(1, 1).ToArgb());

                f.Address1 = "2 Road";
                Assert.Equal(new[] { "Company Details Updated" }, Ui.Answer(Ui.Get<Button>(f, "btnUpdate").PerformClick, "OK"));
                f.Hide();
                f.Address1 = "";
                f.Logo = null;
                f.Show();
                Assert.Equal("2 Road", f.Address1);
                Assert.Equal(new Size(8, 6), f.Logo.Size);
                // Update changed the existing record rather than adding a second one.
                Assert.Equal(1, Count("SELECT COUNT(*) FROM tblCompany WHERE CompanyName LIKE ?", "usmco%"));
            }
            finally
            {
                Ui.Put(f);
                VerifyUserTests.Sql("DELETE FROM tblCompany WHERE CompanyName LIKE ?", "usmco%");
            }
        }

        /// <summary>
        /// The older layer's company insert with a logo puts each field in its column; the lookups
        /// of Common and CMM close the shared reader when they find a row.
        /// </summary>
        [Fact]
        public void OlderCompanyInsertStoresEachFieldAndLookupsCloseTheReader()
        {
            // The older layer runs literal SQL strings, so the values here are written into the
            // queries themselves.
            var ex = new MysqlExecute.EXecute();
            ex.InsertUpdate("DELETE FROM tblcompany WHERE CompanyName = 'usmold'", null);
            ex.InsertUpdate("DELETE FROM tbltest WHERE TestCode = 'usmT'", null);
            ex.InsertUpdate("INSERT INTO tbltest(TestCode,TestName,Specimen,Tube,Price) VALUES('usmT','Sugar','Blood','Red',5)", null);
            VerifyUserTests.Sql("DELETE FROM tblCompany WHERE CompanyName = ?", "usmold");
            VerifyUserTests.Sql("INSERT INTO tblCompany(CompanyName) VALUES(?)", "usmold");
            // Inserts through the older layer with a three-byte logo. The row is then read back to
            // check that Tel, Address2 and Logo each hold the value that was passed.
            SolneNex.Forms.CMD.tblCompanyInsert("usmold", "1 Road", "Town", "0111", "usm.test", "a@usm.test", new byte[] { 1, 2, 3 });
            var dr = new Mysqldr.Datareader();
            dr.Readerdata("SELECT Tel, Address2, Logo FROM tblcompany WHERE CompanyName = 'usmold'");
            Assert.True(dr.Rread().Read());
            Assert.Equal(new[] { "0111", "Town" }, new[] { dr.Rread()["Tel"].ToString(), dr.Rread()["Address2"].ToString() });
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])dr.Rread()["Logo"]);
            dr.Conreaderclose();

            // GetTestvalues fills these four boxes from the test row; t[0] receives the test name,
            // "Sugar".
            var t = new[] { new TextBox(), new TextBox(), new TextBox(), new TextBox() };
            var lookups = new Func<object>[]
            {
                () => MC.CMM.IsNotExist("SELECT Tel FROM tblcompany WHERE CompanyName = 'usmold'"),
                () => MC.CMM.Getvalue("tblcompany", "Tel", "CompanyName", "usmold"),
                () => MC.CMM.Getvalue("tblcompany", "Tel", "Web", "CompanyName", "usmold", "Email", "a@usm.test"),
                () => MC.CMM.Getvalue("SELECT Tel FROM tblcompany WHERE CompanyName = 'usmold'"),
                () => MC.CMM.GetTestvalues(t[0], t[1], t[2], t[3], "usmT") + t[0].Text,
                () => MC.CMM.ReturnField("tblcompany", "Tel", "CompanyName", "usmold"),
            };
            // Each lookup result is paired with whether the shared reader dr3 is closed right
            // after it. Every pair must end in True, and each lookup finds the usmold row.
            Assert.Equal(new[] { "True:True", "0111:True", "0111usm.test:True", "0111:True", "TrueSugar:True", "0111:True" },
                lookups.Select(l => l() + ":" + SolneNex.Forms.CMD.dr3.Rread().IsClosed).ToArray());
            Assert.True(SolneNex.Common.CMM.IsExist("tblCompany", "CompanyName", "usmold", 0));
            // The same rule holds for Common's IsExist and its own dr3.
            Assert.True(SolneNex.Common.CMD.dr3.Rread().IsClosed);
            // Cleanup runs only when every assertion above has passed.
            ex.InsertUpdate("DELETE FROM tblcompany WHERE CompanyName = 'usmold'", null);
            ex.InsertUpdate("DELETE FROM tbltest WHERE TestCode = 'usmT'", null);
            VerifyUserTests.Sql("DELETE FROM tblCompany WHERE CompanyName = ?", "usmold");
        }

        /// <summary>
        /// DisableEnable disables the controls of a nested box too; DGSearch passes over the
        /// grid's empty new row and says "Not Found".
        /// </summary>
        [Fact]
        public void CommonDisablesNestedControlsAndSearchesPastTheNewRow()
        {
            var b = new Button();
            var inner = new GroupBox();
            var outer = new Panel();
            // The button sits two containers deep, so the test passes only if DisableEnable
            // reaches nested controls. True disables them and false enables them again.
            inner.Controls.Add(b);
            outer.Controls.Add(inner);
            MC.CMM.DisableEnable(outer, true);
            Assert.False(b.Enabled);
            MC.CMM.DisableEnable(outer, false);
            Assert.True(b.Enabled);

            var g = new DataGridView();
            g.Columns.Add("RegNo", "RegNo");
            // The grid holds one data row plus the empty new row that a DataGridView adds at its
            // end by default.
            g.Rows.Add("A1");
            bool found = true;
            // found starts as true, so the check on the next line shows that DGSearch returned
            // false for a value that is not in the grid.
            Assert.Equal(new[] { "Not Found" }, Ui.Answer(() => found = MC.CMM.DGSearch(g, new TextBox { Text = "B2" }, "RegNo"), "OK"));
            Assert.False(found);
        }
    }
}
