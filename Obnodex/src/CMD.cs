/*
 * Queues parameterized SQL statements for the user, privilege, module and section tables in a
 * shared static list, then sends the whole list to exq.InsertUpdate in one call. Each builder
 * method makes its own OdbcParameter list in the order of its "?" placeholders, because ODBC binds
 * these markers by position, not by name. Callers queue statements, call Execute, and empty the
 * queue with Cleardatalist, which is the only code here that removes entries.
 */
using System.Collections.Generic;
using System.Data.Odbc;

namespace Obnodex
{
    class CMD
    {

        /// <summary>
        /// One shared executor that both Execute overloads use.
        /// </summary>
        public static SQLexecute.EXecute exq = new SQLexecute.EXecute();
        /// <summary>
        /// Pending statements, kept in the order they were queued; they stay queued until
        /// Cleardatalist runs.
        /// </summary>
        public static List<SQLexecute.datalist> datalist = new List<SQLexecute.datalist>();
        public static List<OdbcParameter> _para = new List<OdbcParameter>();

        public static void Cleardatalist()
        {
            datalist.Clear();
        }

        /// <summary>
        /// Same as Execute(1); the byte is passed through to InsertUpdate as it is.
        /// </summary>
        public static void Execute()
        {
            exq.InsertUpdate(datalist, 1);
        }

        /// <summary>
        /// Sends every queued statement, with c passed unchanged as InsertUpdate's second argument.
        /// </summary>
        public static void Execute(byte c)
        {
            exq.InsertUpdate(datalist, c);
        }

        //CMD FUNCTIONS
        public static void tblUserInsert(string _Username, string _Password, int _Authority, string _PIN)
        {
            // A new local list for each call keeps every queued statement bound to its own values;
            // reusing one list would leave earlier statements holding later values too.
            List<OdbcParameter> _para = new List<OdbcParameter>();
            // The order must match the column list Username, Password, Authority, PIN.
            _para.Add(new OdbcParameter("?", _Username));
            _para.Add(new OdbcParameter("?", _Password));
            _para.Add(new OdbcParameter("?", _Authority));
            _para.Add(new OdbcParameter("?", _PIN));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"INSERT INTO tblUser(Username,Password,Authority,PIN) VALUES(?,?,?,?)",
                para = _para
            });
        }

        public static void tblUserUpdate(string _Password, string _PIN, string _Username)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            // The order follows the placeholders: SET Password, PIN, then WHERE Username.
            _para.Add(new OdbcParameter("?", _Password));
            _para.Add(new OdbcParameter("?", _PIN));
            _para.Add(new OdbcParameter("?", _Username));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"UPDATE tblUser SET Password=?, PIN=? WHERE Username = ? ",
                para = _para
            });
        }

        public static void tblUserDelete(string _Username)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Username));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"DELETE FROM tblUser WHERE Username = ? ",
                para = _para
            });
        }

        /// <summary>
        /// The bytes fill the Save, Update and Delete columns; the brackets let these SQL keywords
        /// be used as column names.
        /// </summary>
        public static void tblUserPrivilegeInsert(string _Username, string _Module, byte _Save, byte _Update, byte _Delete)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Username));
            _para.Add(new OdbcParameter("?", _Module));
            _para.Add(new OdbcParameter("?", _Save));
            _para.Add(new OdbcParameter("?", _Update));
            _para.Add(new OdbcParameter("?", _Delete));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"INSERT INTO tblUserPrivilege(Username,Module,[Save],[Update],[Delete]) VALUES(?,?,?,?,?)",
                para = _para
            });
        }

        public static void tblUserPrivilegeUpdate(byte _Save, byte _Update, byte _Delete, string _Module, string _Username)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            // The SQL wants Save, Update, Delete, Module, Username in that order, which is also
            // the method's argument order, so the WHERE values come last.
            _para.Add(new OdbcParameter("?", _Save));
            _para.Add(new OdbcParameter("?", _Update));
            _para.Add(new OdbcParameter("?", _Delete));
            _para.Add(new OdbcParameter("?", _Module));
            _para.Add(new OdbcParameter("?", _Username));

            // Module is matched with LIKE, so wildcards in _Module widen the match: "%" updates
            // every module row for that user, while plain text acts as an equality test.
            datalist.Add(new SQLexecute.datalist
            {
                sql = @"UPDATE tblUserPrivilege SET [Save]=?, [Update]=?, [Delete]=? WHERE Module LIKE ? AND Username = ? ",
                para = _para
            });
        }

        public static void tblUserPrivilegeDelete(string _Module)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Module));

            // There is no Username condition, so matching rows are deleted for all users, and
            // wildcards in _Module apply here as well.
            datalist.Add(new SQLexecute.datalist
            {
                sql = @"DELETE FROM tblUserPrivilege WHERE Module LIKE ? ",
                para = _para
            });
        }

        public static void tblModuleInsert(string _Module)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Module));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"INSERT INTO tblModule(Module) VALUES(?)",
                para = _para
            });
        }

        public static void tblSectionsInsert(string _Sections)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Sections));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"INSERT INTO tblSections(Sections) VALUES(?)",
                para = _para
            });
        }

        public static void tblUserSectionsInsert(string _Username, string _Sections)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Username));
            _para.Add(new OdbcParameter("?", _Sections));

            datalist.Add(new SQLexecute.datalist
            {
                sql = @"INSERT INTO tblUserSections(Username,Sections) VALUES(?,?)",
                para = _para
            });
        }

        public static void tblUserSectionsDelete(string _Sections)
        {
            List<OdbcParameter> _para = new List<OdbcParameter>();
            _para.Add(new OdbcParameter("?", _Sections));

            // Sections is matched with LIKE across all users, so a pattern with wildcards can
            // remove several sections at once.
            datalist.Add(new SQLexecute.datalist
            {
                sql = @"DELETE FROM tblUserSections WHERE Sections LIKE ? ",
                para = _para
            });
        }
    }
}
