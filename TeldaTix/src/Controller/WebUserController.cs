/*
 * Reads tblWebUser rows into WebUser objects and queues insert, sync-flag and delete statements
 * for that table on CMD.datalist. GetModel looks up a user by ID and GetList by RegNo. Both hand a
 * parameterized query to private readers, which pull the rows through CMD.dr and close it
 * afterward. SetModel chooses the user that Save and Delete act on, and SetList fills the list
 * whose entries Update marks as synced. The write methods only queue statements and run no SQL
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SQLdr;
using SQLexecute;

using TeldaTix.Common;
using SolneNex.Model;
using CMD = SolneNex.Common.CMD;

namespace TeldaTix.Controller
{
		public class WebUserController
		{
				#region 单例
				
				/// <summary>
				/// Lazily built, lock-guarded single instance, the same pattern as
				/// ProgramSetupController.Instance.
				/// </summary>
				public static WebUserController Instance
				{
						get
						{
								lock (padlock)
								{
										if (_controller == null)
										{
												_controller = new WebUserController ();
										}
										return _controller;
								}
						}
				}
				
				#region GetModel
				
				public WebUser GetModel (string p)
				{
						string strSQL = @"SELECT * FROM tblWebUser WHERE ID LIKE ?";
			 
						List<OdbcParameter> parms = new List<OdbcParameter>();
						parms.Add (new OdbcParameter("?", p));

						return GetModel (strSQL, parms);
				}
				
				private WebUser GetModel (
						string sql, 
						List < OdbcParameter > paral, 
						MainSections CurrSection = MainSections.NONE
				)
				{
						// Each matching row overwrites the fields, so the last row read is
						// returned; with no match, the new WebUser keeps its default values.
						WebUser w_ser = new WebUser (i:1);

						CMD.dr.Readerdata (sql, paral, (byte)CurrSection);
						while (CMD.dr.Rread ().Read ()) {
								w_ser.ID = Convert.ToInt32(CMD.dr.Rread () ["ID"]);
								w_ser.RegNo = CMD.dr.Rread () ["RegNo"].ToString ();
								w_ser.Password = CMD.dr.Rread()["Password"].ToString();
								w_ser.Type = CMD.dr.Rread()["Type"].ToString();
								w_ser.Sync = CMD.dr.Rread()["Sync"].ToString();
						}
						
						CMD.dr.Conreaderclose ();

						return w_ser;
				}
				#endregion
				
				#region GetList
				
				public List<WebUser> GetList (string p)
				{
						// RegNo is compared with LIKE, so p may carry wildcards and match several
						// users.
						string strSQL = @"SELECT * FROM tblWebUser WHERE RegNo LIKE ?";
			 
						List<OdbcParameter> parms = new List<OdbcParameter>();
						parms.Add (new OdbcParameter("?", p));
						 
						return GetList (strSQL, parms);
				}
				
				private List<WebUser> GetList (
						string sql, 
						List < OdbcParameter > paral, 
						MainSections CurrSection = MainSections.NONE
				)
				{
						// The list is cleared and reused on every call, so any list returned
						// earlier is emptied and refilled as well.
						_WebUserlist.Clear ();

						CMD.dr.Readerdata (sql, paral, (byte)CurrSection);
						while (CMD.dr.Rread ().Read ()) {
								_WebUserlist.Add (new WebUser (
										i:1) {
										ID = Convert.ToInt32(CMD.dr.Rread () ["ID"]),
										RegNo = CMD.dr.Rread()["RegNo"].ToString(),
										Password = CMD.dr.Rread()["Password"].ToString(),
										Type = CMD.dr.Rread()["Type"].ToString(),
										Sync = CMD.dr.Rread()["Sync"].ToString()
								});
						}
						
						CMD.dr.Conreaderclose ();

						return _WebUserlist;
				}
				#endregion

        /// <summary>
        /// Replaces the shared WebUser.Instance default, so a later Save or Delete works on wser
        /// instead.
        /// </summary>
        public void SetModel(WebUser wser) {
            _WebUser = wser;
        }

				#region SetList
				
				/// <summary>
				/// Only ID is copied from each dictionary, and a missing "ID" key throws; e.g.
				/// entries with IDs 5 and 9 make Update queue two statements that set Sync to '1'.
				/// </summary>
				public WebUserController SetList (List<Dictionary<string, object>> objuser)
				{
						_WebUserlist.Clear ();

						foreach (Dictionary<string, object> item in objuser) {
								_WebUserlist.Add (new WebUser (
										i:1) {
										ID = Convert.ToInt32(item ["ID"])
								});
						}
						
						return Instance;
				}
				#endregion
				
				#region 数据库操作
				
				public void Save ()
				{
						tblWebUserInsert (_WebUser);
				}
				
				/// <summary>
				/// Unlike ProgramSetupController.Update, this does not check MC.updatetype, and an
				/// empty list queues nothing.
				/// </summary>
				public void Update ()
				{//检查同步状态 更新数据
						foreach (WebUser item in _WebUserlist) {
								tblWebUserUpdateSync (item);
						}
				}
				
				public void Delete ()
				{
						tblWebUserDelete (_WebUser);
				}
				
				private void tblWebUserInsert (WebUser obj)
				{
						// 参数设置
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						// The values are added in the order of the INSERT column list because ODBC
						// binds "?" markers by position.
						parms.Add (new OdbcParameter ("?", obj.RegNo));
						parms.Add (new OdbcParameter ("?", obj.Password));
						parms.Add (new OdbcParameter ("?", obj.Type));
						parms.Add (new OdbcParameter ("?", obj.Sync));

						CMD.datalist.Add (new datalist {
								sql = "INSERT INTO tblWebUser(RegNo,Password,Type,Sync) VALUES(?,?,?,?)", 
								para = parms });
				}
				
				private void tblWebUserUpdate (WebUser obj)
				{
						// 参数设置
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.Password));
						parms.Add (new OdbcParameter ("?", obj.Sync));
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "UPDATE tblWebUser SET Password=?, Sync=? WHERE ID LIKE ? ",
								para = parms });
				}
				
				private void tblWebUserUpdateSync (WebUser obj)
				{
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "UPDATE tblWebUser SET Sync='1' WHERE ID LIKE ? ",
								para = parms });
				}
				private void tblWebUserDelete (WebUser obj)
				{
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "DELETE FROM tblWebUser WHERE ID LIKE ? ",
								para = parms });
				}
				#endregion
				
				/// <summary>
				/// Starts as the shared WebUser.Instance until SetModel replaces it.
				/// </summary>
				private WebUser _WebUser = WebUser.Instance;
				private List<WebUser> _WebUserlist = new List<WebUser> ();
				
				public WebUserController ()
				{}
				private static readonly object padlock = new object ();
				private static WebUserController _controller = null;
				#endregion
		}
}
