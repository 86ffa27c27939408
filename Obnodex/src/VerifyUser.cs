/*
 * Checks a username and password against tblUser and copies the matching row into UserInfo's
 * static fields. GetAllAuth then adds any missing names from data/Module.txt and data/Sections.txt
 * to tblModule and tblSections, and builds UserInfo.UserAuthLevel and UserAuthSectionLevel from
 * the user's privilege rows. The GetAuth overloads and the two control-hiding methods read only
 * those strings, so GetAllAuth must run first. GetAllAuth filters by UserInfo.Username, so a
 * successful IsExist should come before it. Every query goes through UserMng.dr, and its reader is
 * closed before the next query is issued.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Obnodex;

namespace Obnodex
{
    public static class VerifyUser
    {
        #region Verify
        /// <summary>
        /// Returns true only when at least one tblUser row matches both values; a null argument is
        /// sent as an empty string.
        /// </summary>
        public static bool IsExist(string username, string password)
        {
            try
            {
                UserMng.dr.Readerdata("SELECT * FROM tblUser WHERE Username = ? AND Password = ? ",
                    new List<OdbcParameter>
                    {
                        new OdbcParameter("@Username", username ?? ""),
                        new OdbcParameter("@Password", password ?? "")
                    });

                // Only the first matching row is used: its fields are copied and the reader is
                // closed before returning.
                while (UserMng.dr.Rread().Read())
                {
                    UserInfo.Username = UserMng.dr.Rread()["Username"].ToString();
                    UserInfo.Authority = (Convert.ToByte(UserMng.dr.Rread()["Authority"]));
                    UserInfo.Password = UserMng.dr.Rread()["Password"].ToString();
                    UserInfo.PIN = UserMng.dr.Rread()["PIN"].ToString();
                    
                    UserMng.dr.Conreaderclose();
                    return true;
                }
                UserMng.dr.Conreaderclose();
                return false;
            }
            catch
            {
                // Any exception during the lookup is reported as a failed login rather than passed
                // to the caller.
                return false;
            }
        }

        #endregion verify
        #region Authentication

        /// <summary>
        /// Any exception stops the remaining steps and is shown in a message box, so the permission
        /// strings may be left empty or unchanged.
        /// </summary>
        public static void GetAllAuth()
        {
            try
            {
                using (var fs = new System.IO.FileStream("data/Module.txt", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (var sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8))
                {
                    // _line is shared by both file loops; each line is inserted only when the LIKE
                    // lookup finds no existing row.
                    while ((_line = sr.ReadLine()) != null)
                    {
                        UserMng.dr.Readerdata("SELECT * FROM tblModule WHERE Module LIKE ? ",
                            new List<OdbcParameter> { new OdbcParameter("@Module", _line) });
                        if (!(UserMng.dr.Rread().HasRows))
                        {
                            CMD.Cleardatalist();
                            CMD.tblModuleInsert(_line);
                            CMD.Execute();
                        }
                        // The reader is closed on every pass, including after an insert, so the
                        // next Readerdata call starts fresh.
                        UserMng.dr.Conreaderclose();
                    }
                }

                #region section

                using (var fs = new System.IO.FileStream("data/Sections.txt", System.IO.FileMode.Open, System.IO.FileAccess.Read))
                using (var sr = new System.IO.StreamReader(fs, System.Text.Encoding.UTF8))
                {
                    while ((_line = sr.ReadLine()) != null)
                    {
                        UserMng.dr.Readerdata("SELECT * FROM tblSections WHERE Sections LIKE ? ",
                            new List<OdbcParameter> { new OdbcParameter("@Sections", _line) });
                        if (!(UserMng.dr.Rread().HasRows))
                        {
                            CMD.Cleardatalist();
                            CMD.tblSectionsInsert(_line);
                            CMD.Execute();
                        }
                        UserMng.dr.Conreaderclose();
                    }
                }
                #endregion section


                // The string is reset first so that calling this again rebuilds it instead of
                // appending duplicates.
                UserInfo.UserAuthLevel = String.Empty;
                UserMng.dr.Readerdata("SELECT * FROM tblUserPrivilege WHERE Username = ?",
                    new List<OdbcParameter> { new OdbcParameter("@Username", UserInfo.Username ?? "") });
                while (UserMng.dr.Rread().Read())
                {
                    // Each row becomes "Module|save|update|delete-". For example, Stock with flags
                    // 1,0,1 gives "Stock|1|0|1-". Spaces are removed from the module name so that
                    // it matches the lookups in GetAuth.
                    UserInfo.UserAuthLevel += (UserMng.dr.Rread()["Module"].ToString().Replace(" ", "")) + "|" + Convert.ToInt16(UserMng.dr.Rread()["Save"]) + "|" + Convert.ToInt16(UserMng.dr.Rread()["Update"]) + "|" + Convert.ToInt16(UserMng.dr.Rread()["Delete"]) + "-";
                }
                UserMng.dr.Conreaderclose();

                #region section
                UserInfo.UserAuthSectionLevel = String.Empty;
                UserMng.dr.Readerdata("SELECT * FROM tblUserSections WHERE Username = ?",
                    new List<OdbcParameter> { new OdbcParameter("@Username", UserInfo.Username ?? "") });
                while (UserMng.dr.Rread().Read())
                {
                    // Section names are joined as "A-B-", without removing spaces.
                    UserInfo.UserAuthSectionLevel += UserMng.dr.Rread()["Sections"] + "-";
                }
                UserMng.dr.Conreaderclose();
                #endregion
            }
            catch(Exception e)
            {
                MessageBox.Show(e.ToString(), "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #region  normal
        private static string _line = "";
        /// <summary>
        /// checks whether the current user has a privilege entry for a form
        /// </summary>
        /// <param name="module">form name</param>
        /// <returns> if match return true</returns>
        public static bool GetAuth(string module)
        {
            // The module name loses "frm" and spaces, and is compared case-insensitively.
            // Appending "|" means "Stock" matches "STOCK|…" but not "STOCKIN|…".
            if (UserInfo.UserAuthLevel != String.Empty && UserInfo.UserAuthLevel != null)
            {
                foreach (string auth in UserInfo.UserAuthLevel.Split('-'))
                    if (auth.Replace(" ", "").ToUpper().StartsWith(module.Replace("frm", "").Replace(" ", "").ToUpper() + "|"))
                        return true;
                return false;
            }
            else return false;
        }

        /// <summary>
        /// get permissions
        /// </summary>
        /// <param name="module">module name</param>
        /// <param name="cmd">cmd which perfom on that database edit-save-delete</param>
        /// <returns> on :1-save 2-update 3-delete</returns>
        public static bool GetAuth(string module, int cmd)
        {
            if (UserInfo.UserAuthLevel != String.Empty && UserInfo.UserAuthLevel != null)
            {
                foreach (string auth in UserInfo.UserAuthLevel.Split('-'))
                    if (auth.Replace(" ", "").ToUpper().StartsWith(module.Replace("frm", "").Replace(" ", "").ToUpper() + "|"))
                    {
                        // For example, GetAuth("frmStock", 2) on "Stock|1|0|1" reads '0' at index
                        // 8, skips the first two checks and falls to the else branch below.
                        if (auth.Substring(auth.IndexOf('|') + 1, 1) == "1" && cmd == 1) return true;
                        if (auth.Substring(auth.IndexOf('|') + 3, 1) == "1" && cmd == 2) return true;
                        if (auth.Substring(auth.IndexOf('|') + 5, 1) == "1" && cmd == 3) return true;
                        else
                        {
                            // This message appears for any requested command whose flag is not
                            // "1", because the else is attached only to the delete check.
                            MessageBox.Show("You haven't permission to a this operation", "Contoso", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return false;
                        }
                    }
                return false;
            }
            else return false;
        }
        /// <summary>
        /// Shows each child control whose name, after removing rep and any trailing digits, is
        /// listed in UserAuthSectionLevel. For example, "btnStock2" with rep "btn" becomes "Stock".
        /// If the user has no sections at all, the whole container is hidden.
        /// </summary>
        public static void GetSectionAuth(Control ctrl, string rep, byte ss)
        {
            if (UserInfo.UserAuthSectionLevel != string.Empty && UserInfo.UserAuthSectionLevel != null)
            {
                foreach (Control item in ctrl.Controls)
                {
                    if (ss == 1)
                    {
                        // The leading "-" and the trailing "-" make the match cover whole entries
                        // only, so "Stock" does not match a listed "InStock".
                        if (!("-" + UserInfo.UserAuthSectionLevel).Contains("-" + rgx.Replace(item.Name.Replace(rep, ""), "") + "-"))
                        {
                            item.Hide();
                        }
                        else item.Show();
                    }
                    else
                    {
                        if (!("-" + UserInfo.UserAuthSectionLevel).Contains("-" + rgx.Replace(item.Name.Replace(rep, ""), "") + "-"))
                        {
                            item.Hide();
                        }
                        else item.Show();
                    }

                }
            }
            else
            {
                ctrl.Hide();
            }
        }
        /// <summary>
        /// Works like GetSectionAuth, but checks module names in UserAuthLevel, ending the search
        /// key with "|" because module entries are "Name|s|u|d".
        /// </summary>
        public static void GetSubSectionAuth(Control ctrl, string rep, byte ss)
        {
            if (UserInfo.UserAuthLevel != string.Empty && UserInfo.UserAuthLevel != null)
            {
                foreach (Control item in ctrl.Controls)
                {
                    if (ss == 1)
                    {
                        if (!("-" + UserInfo.UserAuthLevel).Contains("-" + rgx.Replace(item.Name.Replace(rep, ""), "") + "|"))
                        {
                            item.Hide();
                        }
                        else item.Show();
                    }
                    else
                    {
                        if (!("-" + UserInfo.UserAuthLevel).Contains("-" + rgx.Replace(item.Name.Replace(rep, ""), "") + "|"))
                        {
                            item.Hide();
                        }
                        else item.Show();
                    }

                }
            }
            else
            {
                ctrl.Hide();
            }
        }
        /// <summary>
        /// Removes one or more digits at the end of a control name, so numbered copies such as
        /// Stock1 and Stock2 map to the same permission name.
        /// </summary>
        private static Regex rgx = new Regex(@"\d+$");
        #endregion
        #endregion
    }
}
