using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obnodex;
using SolneNex.Forms;
using SolneNex.Sys;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>J1-J3: the licence check, Activation, Login and the main window.</summary>
    public class StartTests
    {
        [Fact]
        public void Start_WithoutLicence_ShowsActivationOnlyAndRefusesAKey()
        {
            var main = typeof(MC).Assembly.GetType("SolneNex.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var seen = Ui.Dialogs(() => main.Invoke(null, null), f =>
            {
                if (f is Activation)
                {
                    Ui.Get<TextBox>(f, "txtKey").Text = "ABCDE-FGHIJ-KLMNO-PQRST";
                    Ui.Get<Button>(f, "btnActivate").PerformClick();
                    Ui.Get<Button>(f, "btnclose").PerformClick();
                }
                else Ui.Find<Button>(f, b => b.Text == "OK").PerformClick();
            });
            Assert.Null(LicenseStatusInfo.ProductType);
            Assert.Equal(new[] { "Activation", "Product Key is Invalid" }, seen.ToArray());
        }

        static DialogResult LogIn(string user, string password, out string[] messages)
        {
            DialogResult r = DialogResult.None;
            messages = Ui.Dialogs(() => r = MC.log.ShowDialog(), f =>
            {
                if (f is Login)
                {
                    Ui.Get<TextBox>(f, "txtUser").Text = user;
                    Ui.Get<TextBox>(f, "txtPassword").Text = password;
                    Ui.Get<Button>(f, "btnLogin").PerformClick();
                    if (f.Visible) f.Close();
                }
                else Ui.Find<Button>(f, b => b.Text == "OK").PerformClick();
            }).Skip(1).ToArray();
            return r;
        }

        [Fact]
        public void Login_OpensForTheRightPasswordAndLoadsPrivileges()
        {
            VerifyUserTests.Sql("DELETE FROM tblUser WHERE Username = ?", "startuser");
            VerifyUserTests.Sql("DELETE FROM tblUserPrivilege WHERE Username = ?", "startuser");
            VerifyUserTests.Sql("INSERT INTO tblUser(Username,Password,Authority,PIN) VALUES(?,?,?,?)", "startuser", "secret", 1, "0000");
            VerifyUserTests.Sql("INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)", "startuser", "Company", 1, 1, 0);
            string[] msg;
            Assert.Equal(DialogResult.Cancel, LogIn("startuser", "", out msg));
            Assert.Equal(new[] { "Enter User Name and Password" }, msg);
            Assert.Equal(DialogResult.Cancel, LogIn("startuser", "wrong", out msg));
            Assert.Equal(new[] { "Invalid User Name or Password" }, msg);
            Assert.Equal(DialogResult.OK, LogIn("startuser", "secret", out msg));
            Assert.Empty(msg);
            Assert.Equal("startuser", UserInfo.Username);
            Assert.Equal("Company|1|1|0-", UserInfo.UserAuthLevel);
        }

        [Fact]
        public void MainWindow_EachMenuEntryOpensItsScreen()
        {
            var items = MC.Mainf.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).ToList();
            var opened = items.Select(i =>
            {
                Form shown = null;
                // Each screen closes with its own close button, as a user closes it.
                Ui.Dialogs(i.PerformClick, f => { if (shown == null) shown = f; Ui.Get<Button>(f, "btnclose").PerformClick(); });
                Assert.True(MC.Mainf.Enabled);
                return shown;
            }).ToArray();
            Assert.Equal(new Form[] { MC.lec, MC.lecasgn, MC.appform, MC.appapr, MC.cpw, MC.usm, MC.comp }, opened);
        }
    }
}
