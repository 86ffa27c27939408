/*
 * Drives the student application screens end to end against the MySQL database. Enter fills and
 * saves applications through the entry form, List and Ours pick out the approval screen's rows
 * that belong to the test, Press runs one approval step and answers its message boxes, and Val
 * reads a single stored value back. Rows keyed by the two fixed application numbers are deleted
 * from the five affected tables before and after each test, so runs do not see each other's data.
 * The tests use MC's shared form instances, so each hides or closes its forms when done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SolneNex.Forms;
using Xunit;

namespace SolneNex.Tests
{
    /// <summary>Student applications entered in frmApplicationForm and approved or
    /// rejected in frmApplicationApprove.</summary>
    public class ApplicationTests : IDisposable
    {
        /// <summary>
        /// One executor shared by every test, used for the cleanup deletes and the stray insert.
        /// </summary>
        static readonly MysqlExecute.EXecute ex = new MysqlExecute.EXecute();
        /// <summary>
        /// Both numbers are fixed so cleanup can find every row a test creates; every application
        /// entered with all its fields gets the same surname.
        /// </summary>
        const string A1 = "T7-APP-1", A2 = "T7-APP-2", Surname = "Quillfeather";

        /// <summary>
        /// xUnit builds a new instance for each test, so this clears leftovers of an earlier,
        /// possibly failed, run before the test starts.
        /// </summary>
        public ApplicationTests() { Dispose(); }

        public void Dispose()
        {
            // Each entry is a table plus its key column, giving e.g. "DELETE FROM tblapplication
            // WHERE AppNo IN (@a, @b)"; registrations and web users are keyed by RegNo because
            // approval uses the application number as registration number, as the checks below
            // show.
            foreach (string t in new[] { "tblapplication WHERE AppNo", "tblapplicationexinfo WHERE AppNo", "tblstudentregstration WHERE RegNo", "tblstudentregstrationexinfo WHERE RegNo", "tblwebuser WHERE RegNo" })
                ex.InsertUpdate("DELETE FROM " + t + " IN (@a, @b)", new List<MySqlParameter> { new MySqlParameter("@a", A1), new MySqlParameter("@b", A2) });
        }

        static string Val(string sql, string key)
        {
            var dr = new Mysqldr.Datareader();
            dr.Readerdata(sql, new List<MySqlParameter> { new MySqlParameter("@k", key) });
            string v = dr.Rread().Read() ? dr.Rread()[0].ToString() : null;
            dr.Conreaderclose();
            return v;
        }

        /// <summary>Opens the form as the main window does and saves each application
        /// (number, name, O/L admission no.; or number and name, for a stored application that
        /// Enter in the number box loads), answering Yes/OK; returns the messages.</summary>
        static string[] Enter(params string[][] apps)
        {
            // Ui.Dialogs hands each form that opens to the callback: the entry form gets the
            // typing, and any other dialog is a message box answered with Yes or OK. Skip(1) drops
            // the first text returned, from the entry form the action opens, leaving only the
            // messages.
            return Ui.Dialogs(() => MC.appform.ShowDialog(), f =>
            {
                if (f is frmApplicationForm)
                {
                    foreach (string[] a in apps)
                    {
                        Ui.Get<TextBox>(f, "txtAppNo").Text = a[0];
                        // A two-element entry presses Enter in the number box so the form loads
                        // the stored application; only the name is then changed, and the other
                        // fields keep their loaded values.
                        if (a.Length == 2)
                            Ui.Call(Ui.Get<TextBox>(f, "txtAppNo"), "OnKeyDown", new KeyEventArgs(Keys.Return));
                        else
                        {
                            // Year, surname and birth date are fixed so the approval test can find
                            // them in the registration and web user tables; 2024 comes back there
                            // as "Student 2024".
                            Ui.Get<TextBox>(f, "txtAcdYear").Text = "2024";
                            Ui.Get<TextBox>(f, "txtSName").Text = Surname;
                            Ui.Get<DateTimePicker>(f, "dtpDOB").Value = new DateTime(2001, 2, 3);
                            Ui.Get<TextBox>(f, "txtOLAdmitionNo").Text = a[2];
                        }
                        Ui.Get<TextBox>(f, "txtName").Text = a[1];
                        // Each save raises a confirmation and a result message, which the else
                        // branch answers, so each application adds two messages.
                        Ui.Get<Button>(f, "btnSave").PerformClick();
                    }
                    // Closing the form ends ShowDialog and with it the action.
                    Ui.Get<Button>(f, "btnclose").PerformClick();
                }
                else Ui.Find<Button>(f, b => b.Text == "Yes" || b.Text == "OK").PerformClick();
            }).Skip(1).ToArray();
        }

        /// <summary>Shows the list for one status option and returns our rows, selecting appNo.</summary>
        static List<DataGridViewRow> List(string option, string select = null)
        {
            // LoadCom reloads the grid after the option is checked, so the rows reflect the chosen
            // status.
            Ui.Get<RadioButton>(MC.appapr, option).Checked = true;
            MC.appapr.LoadCom();
            return Ours(select);
        }

        /// <summary>
        /// Keeps only rows whose AppNo is one of the two test numbers, so other data in the
        /// database cannot affect the assertions; the row matching select, if any, is selected and
        /// made current, because the approval buttons act on the selection.
        /// </summary>
        static List<DataGridViewRow> Ours(string select)
        {
            DataGridView g = MC.appapr.dataGridApplication;
            // Clearing first means only the row picked below stays selected.
            g.ClearSelection();
            var rows = g.Rows.Cast<DataGridViewRow>().Where(r => new[] { A1, A2 }.Contains(r.Cells["AppNo"].Value.ToString())).ToList();
            foreach (var r in rows) if (r.Cells["AppNo"].Value.ToString() == select) { r.Selected = true; g.CurrentCell = r.Cells[0]; }
            return rows;
        }

        /// <summary>Runs a step of the approval screen (open as a dialog) and presses the first of
        /// buttons in each dialog it opens; returns their messages.</summary>
        static string[] Press(Action action, params string[] buttons)
        {
            // Every dialog other than the approval screen is answered with the first name in
            // buttons that it actually shows, so ("Yes", "OK") answers a confirmation with Yes and
            // a plain notice with OK. The approval screen's own text is removed from the result.
            return Ui.Dialogs(action, d =>
            {
                if (d != MC.appapr) buttons.Select(n => Ui.Find<Button>(d, b => b.Text == n)).First(b => b != null).PerformClick();
            }).Where(t => t != MC.appapr.Text).ToArray();
        }

        /// <summary>
        /// Sorted so the assertions do not depend on grid order.
        /// </summary>
        static string[] AppNos(List<DataGridViewRow> rows) => rows.Select(r => r.Cells["AppNo"].Value.ToString()).OrderBy(x => x).ToArray();

        [Fact]
        public void Applications_EnteredThenApprovedRejectedSearchedAndViewed()
        {
            // A stray row makes the two tables' ID counters differ; rows pair by AppNo.
            ex.InsertUpdate("INSERT INTO tblapplicationexinfo (AppNo) VALUES ('" + A1 + "')");
            // The delete removes the stray row but leaves its mark on the counter, so saved
            // applications get differing IDs in the two tables; the OLAdmitionNo checks below only
            // pass when the code pairs rows by AppNo.
            Dispose();
            // Each save gives its confirmation and result, in entry order.
            Assert.Equal(new[] { "Confirm to Save Application No : " + A1, "Application Saved", "Confirm to Save Application No : " + A2, "Application Saved" },
                Enter(new[] { A1, "Ann", "OL-1" }, new[] { A2, "Ben", "OL-2" }));
            // The approval screen opens as the main window opens it; each step runs inside it.
            Ui.Dialogs(() => MC.appapr.ShowDialog(), f =>
            {
                // Only the approval screen itself starts the steps; other forms are left to the
                // nested handlers.
                if (f != MC.appapr) return;
                // Only A1 is selected, so the approval below acts on it alone.
                var rows = List("rdoNew", A1);
                Assert.Equal(new[] { A1, A2 }, AppNos(rows));
                Assert.All(rows, r => Assert.Equal("NEW", r.Cells["Status"].Value));

                // Approval copies the application into the registration tables and creates a web
                // user, all keyed by the application number; the checks below read each one back.
                Assert.Equal(new[] { "Comfirm to Register Application No : " + A1, "Registration No : " + A1 + " Successfully Registered" },
                    Press(MC.appapr.btnApprove.PerformClick, "Yes", "OK"));
                Assert.Equal("Ann", Val("SELECT Name FROM tblstudentregstration WHERE RegNo = @k", A1));
                Assert.Equal("2001-02-03", Val("SELECT DATE_FORMAT(DOB,'%Y-%m-%d') FROM tblstudentregstration WHERE RegNo = @k", A1));
                Assert.Equal("OL-1", Val("SELECT OLAdmitionNo FROM tblstudentregstrationexinfo WHERE RegNo = @k", A1));
                Assert.Equal("Student 2024", Val("SELECT CONCAT(Type,' ',AcademicYear) FROM tblwebuser WHERE Username = @k", A1));
                // With null, nothing is selected; the NEW list now holds only A2, so the approved
                // application has left it.
                Assert.Equal(new[] { A2 }, AppNos(Ours(null)));
                Assert.Equal(new[] { A1 }, AppNos(List("rdoApproved", A1)));
                // A second approval of an approved application is refused with one notice, and the
                // count below shows no second web user.
                Assert.Equal(new[] { "Application Already Approved" }, Press(MC.appapr.btnApprove.PerformClick, "OK"));
                Assert.Equal("1", Val("SELECT COUNT(*) FROM tblwebuser WHERE RegNo = @k", A1));

                // A2 is selected in the NEW list before Reject.
                List("rdoNew", A2);
                Assert.Equal(new[] { "Application No : " + A2 + " Rejected" }, Press(MC.appapr.btReject.PerformClick, "OK"));
                Assert.Equal(new[] { A2 }, AppNos(List("rdoRejected")));
                // Rejection registers nothing.
                Assert.Null(Val("SELECT RegNo FROM tblstudentregstration WHERE RegNo = @k", A2));

                List("rdoAll");
                // Typing the search text filters the grid without LoadCom, and the filtered row
                // still carries the exinfo column.
                Ui.Get<TextBox>(MC.appapr, "txtSearch").Text = A2;
                rows = Ours(A2);
                Assert.Equal(new[] { A2 }, AppNos(rows));
                Assert.Equal("OL-2", rows[0].Cells["OLAdmitionNo"].Value);

                var seen = new List<object>();
                // The double-click handler is invoked by name with the row's index; it opens the
                // entry form for that application, whose fields are read inside the nested
                // callback.
                Ui.Dialogs(() => Ui.Call(MC.appapr, "dataGridApplication_CellDoubleClick", MC.appapr.dataGridApplication, new DataGridViewCellEventArgs(0, rows[0].Index)), v =>
                {
                    if (v == MC.appapr) return;
                    // Save's visibility is read while the form is open: viewing from the approval
                    // screen hides Save.
                    seen.AddRange(new object[] { Ui.Get<TextBox>(v, "txtAppNo").Text, Ui.Get<TextBox>(v, "txtName").Text, Ui.Get<TextBox>(v, "txtOLAdmitionNo").Text, Ui.Get<DateTimePicker>(v, "dtpDOB").Value, MC.appform.btnSave.Visible });
                    Ui.Get<Button>(v, "btnclose").PerformClick();
                });
                // The approval screen is usable again once the form closes.
                seen.Add(MC.appapr.Enabled);
                // Hiding ends the approval screen's ShowDialog, as closing would.
                f.Hide();
                Assert.Equal(new object[] { A2, "Ben", "OL-2", new DateTime(2001, 2, 3), false, true }, seen.ToArray());
            });

            // Opened again from the main window, the form is a new entry with Save shown.
            Ui.Dialogs(() => MC.appform.ShowDialog(), f =>
            {
                // A fresh entry, with empty fields and Save shown again, so viewing an application
                // does not carry over into the next use of the shared form.
                Assert.Equal("", Ui.Get<TextBox>(f, "txtName").Text);
                Assert.True(MC.appform.btnSave.Visible);
                f.Close();
            });
        }

        [Fact]
        public void ApproveAndReject_ActOnEverySelectedRow()
        {
            // Messages are not checked here; this only creates the two NEW applications.
            Enter(new[] { A1, "Ann", "OL-1" }, new[] { A2, "Ben", "OL-2" });
            Ui.Dialogs(() => MC.appapr.ShowDialog(), f =>
            {
                if (f != MC.appapr) return;
                // Both rows are selected, so one Approve click must handle each.
                List("rdoNew").ForEach(r => r.Selected = true);
                string[] said = Press(MC.appapr.btnApprove.PerformClick, "Yes", "OK");
                // Word 3 of "Registration No : X Successfully Registered" is X; sorting removes
                // any dependence on processing order.
                Assert.Equal(new[] { A1, A2 }, said.Where(m => m.EndsWith(" Successfully Registered")).Select(m => m.Split(' ')[3]).OrderBy(x => x));
                // In LIKE, "_" matches any single character, so both numbers count: two
                // registrations and two web users.
                Assert.Equal("2 2", Val("SELECT CONCAT((SELECT COUNT(*) FROM tblstudentregstration WHERE RegNo LIKE @k), ' ', (SELECT COUNT(*) FROM tblwebuser WHERE RegNo LIKE @k))", "T7-APP-_"));
                List("rdoApproved").ForEach(r => r.Selected = true);
                // Rejecting approved applications gives one notice per row, with no confirmation,
                // since only OK is offered as an answer.
                Assert.Equal(2, Press(MC.appapr.btReject.PerformClick, "OK").Length);
                Assert.Equal(new[] { A1, A2 }, AppNos(List("rdoRejected")));
                f.Hide();
            });
        }

        [Fact]
        public void Form_RefusesNoNumberAndUpdatesAnExistingOneLoadedByNumber()
        {
            // An empty number is refused before any confirmation.
            Assert.Equal(new[] { "Enter Application Number" }, Enter(new[] { "", "Ann", "OL-1" }));
            Enter(new[] { A1, "Ann", "OL-1" });
            // The two-element entry loads A1 by number, so Save updates it rather than inserting.
            Assert.Equal(new[] { "Confirm to Update Application No : " + A1, "Application Update Complete" }, Enter(new[] { A1, "Anna" }));
            // One row carries the new name, with status, year, surname and birth date left as
            // first entered.
            Assert.Equal("1 Anna NEW 2024 Quillfeather 2001-02-03", Val("SELECT CONCAT_WS(' ',COUNT(*),MAX(Name),MAX(Status),MAX(AcdYear),MAX(SName),MAX(DATE_FORMAT(DOB,'%Y-%m-%d'))) FROM tblapplication WHERE AppNo = @k", A1));
            // The update does not duplicate the exinfo row, which keeps its O/L number.
            Assert.Equal("1 OL-1", Val("SELECT CONCAT(COUNT(*),' ',MAX(OLAdmitionNo)) FROM tblapplicationexinfo WHERE AppNo = @k", A1));
        }
    }
}
