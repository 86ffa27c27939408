/*
 * Drives the program's start-up path through its own forms: invoking the private Main without a
 * licence, logging in through the shared login dialog, and checking what the main window offers.
 * LogIn and AddUser work on the same database through VerifyUserTests.Sql, so each test that logs
 * in first writes its user with AddUser and then calls LogIn. ShowMain is used only after a
 * successful LogIn, because the visible sections and buttons it checks follow the privileges that
 * login loaded.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obnodex;
using SolneNex.Forms;
using SolneNex.Sys;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>The licence check, Activation, Login and the main window.</summary>
    public class StartTests
    {
        [Fact]
        public void Start_WithoutLicence_ShowsActivationOnlyAndRefusesAKey()
        {
            // Main is non-public and static, so it is found by reflection with those binding
            // flags; a null target and null arguments suit a static method with no parameters.
            var main = typeof(MC).Assembly.GetType("SolneNex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var seen = Ui.Dialogs(() => main.Invoke(null, null), f =>
            {
                // The activation window is given a key, asked to activate and then closed; every
                // other window is answered with its OK button, which dismisses the invalid-key
                // message.
                if (f is Activation)
                {
                    Ui.Get<TextBox>(f, "txtKey").Text = "ABCDE-FGHIJ-KLMNO-PQRST";
                    Ui.Get<Button>(f, "btnActivate").PerformClick();
                    Ui.Get<Button>(f, "btnclose").PerformClick();
                }
                else Ui.Find<Button>(f, b => b.Text == "OK").PerformClick();
            });
            // After the refused key no product type is set, and exactly two windows appeared in
            // this order: the activation form, then the invalid-key message.
            Assert.Null(LicenseStatusInfo.ProductType);
            Assert.Equal(new[] { "Activation", "Product Key is Invalid" }, seen.ToArray());
        }

        /// <summary>
        /// Returns the login dialog's result and, through messages, the titles after the first one;
        /// Skip(1) drops the login window itself, so an empty password leaves just one message.
        /// </summary>
        static DialogResult LogIn(string user, string password, out string[] messages)
        {
            DialogResult r = MC.log.DialogResult = DialogResult.None; // Mono keeps the last login's OK otherwise
            messages = Ui.Dialogs(() => r = MC.log.ShowDialog(), f =>
            {
                if (f is Login)
                {
                    Ui.Get<TextBox>(f, "txtUser").Text = user;
                    Ui.Get<TextBox>(f, "txtPassword").Text = password;
                    Ui.Get<Button>(f, "btnLogin").PerformClick();
                    // A rejected login leaves the form open, so it is closed here to end
                    // ShowDialog; closing a modal form whose result is None gives Cancel, as the
                    // empty and wrong password checks expect.
                    if (f.Visible) f.Close();
                }
                else Ui.Find<Button>(f, b => b.Text == "OK").PerformClick();
            }).Skip(1).ToArray();
            return r;
        }

        /// <summary>A user with the password "secret", a privilege row for each module and a row for each section.</summary>
        static void AddUser(string user, string[] modules, string[] sections)
        {
            // Deleting the user's rows from all three tables first lets the test run again on the
            // same database without duplicate rows.
            foreach (string t in new[] { "tblUser", "tblUserPrivilege", "tblUserSections" })
                VerifyUserTests.Sql("DELETE FROM " + t + " WHERE Username = ?", user);
            // Each module row grants Save and Update but not Delete, which login turns into the
            // authority string checked below.
            VerifyUserTests.Sql("INSERT INTO tblUser(Username,Password,Authority,PIN) VALUES(?,?,?,?)", user, "secret", 1, "0000");
            foreach (string m in modules)
                VerifyUserTests.Sql("INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)", user, m, 1, 1, 0);
            foreach (string s in sections)
                VerifyUserTests.Sql("INSERT INTO tblUserSections(Username,Sections) VALUES(?,?)", user, s);
        }

        /// <summary>Shows the main window, runs body on it and lets its window go.</summary>
        static void ShowMain(System.Action<Control> body)
        {
            MC.Mainf.Show();
            // Ui.Put sits in finally so it still runs when an assertion inside body throws.
            try { body(Ui.Get<Panel>(MC.Mainf, "pnlSections")); }
            finally { Ui.Put(MC.Mainf); }
        }

        [Fact]
        public void Login_OpensForTheRightPasswordAndLoadsPrivileges()
        {
            AddUser("startuser", new[] { "Company" }, new[] { "Administration" });
            string[] msg;
            Assert.Equal(DialogResult.Cancel, LogIn("startuser", "", out msg));
            Assert.Equal(new[] { "Enter User Name and Password" }, msg);
            Assert.Equal(DialogResult.Cancel, LogIn("startuser", "wrong", out msg));
            Assert.Equal(new[] { "Invalid User Name or Password" }, msg);
            Assert.Equal(DialogResult.OK, LogIn("startuser", "secret", out msg));
            Assert.Empty(msg);
            Assert.Equal("startuser", UserInfo.Username);
            // Each privilege row becomes module|Save|Update|Delete plus a dash, so one Company row
            // with 1, 1, 0 gives 'Company|1|1|0-'.
            Assert.Equal("Company|1|1|0-", UserInfo.UserAuthLevel);
            // The main window shows the user's section and the screen of its module only.
            ShowMain(p => Assert.Equal(new[] { "grbAdministration", "btnCompany" },
                p.Controls.Cast<Control>().SelectMany(g => g.Controls.Cast<Control>().Prepend(g)).Where(c => c.Visible).Select(c => c.Name)));
        }

        [Fact]
        public void MainWindow_EachButtonOpensItsScreen()
        {
            // With every module and section from the data files granted, the test can click each
            // button in each section group.
            AddUser("startall", File.ReadAllLines("data/Module.txt"), File.ReadAllLines("data/Sections.txt"));
            string[] msg;
            Assert.Equal(DialogResult.OK, LogIn("startall", "secret", out msg));
            ShowMain(p =>
            {
                // Buttons are taken in control order across the groups, and Cast<Button> expects
                // each group to hold only buttons; each click keeps the first window shown and
                // closes every window through its btnclose.
                var opened = p.Controls.Cast<Control>().SelectMany(g => g.Controls.Cast<Button>()).Select(b =>
                {
                    Form shown = null;
                    // Each screen closes with its own close button, as a user closes it.
                    Ui.Dialogs(b.PerformClick, f => { if (shown == null) shown = f; Ui.Get<Button>(f, "btnclose").PerformClick(); });
                    // The main window must be enabled again once each screen has closed.
                    Assert.True(MC.Mainf.Enabled);
                    return shown;
                }).ToArray();
                // The seven windows must match these forms one per button, in button order.
                Assert.Equal(new Form[] { MC.lec, MC.lecasgn, MC.appform, MC.appapr, MC.cpw, MC.usm, MC.comp }, opened);
            });
        }
    }
}
