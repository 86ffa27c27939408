/*
 * Reads rows of tblProgramSetup into ProgramSetup objects and queues insert, update and delete
 * statements for that table on the shared CMD.datalist. The public lookups build a parameterized
 * query and pass it to a private reader. That reader runs the query through CMD.dr, copies the
 * columns field by field and then closes the reader. Save and Delete act on the shared
 * ProgramSetup.Instance, while Update either rewrites that record or marks each row in the list
 * filled by SetList as synced. The write methods only queue statements and run no SQL themselves.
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
		public class ProgramSetupController
		{
				#region 单例
				
				/// <summary>
				/// Lazily creates one shared controller, and the lock keeps two threads calling
				/// this at once from each building their own instance.
				/// </summary>
				public static ProgramSetupController Instance
				{
						get
						{
								lock (padlock)
								{
										if (_controller == null)
										{
												_controller = new ProgramSetupController ();
										}
										return _controller;
								}
						}
				}

        #region GetModelByCode
				/// <summary>
				/// Code is matched with LIKE, so wildcard characters in p act as a pattern, and p
				/// is bound as a positional ODBC parameter rather than spliced into the SQL.
				/// </summary>
				public ProgramSetup GetModelByCode(string p) {
						string strSQL = @"SELECT * FROM tblProgramSetup WHERE Code LIKE ?";
			 
						List<OdbcParameter> parms = new List<OdbcParameter>();
						parms.Add (new OdbcParameter ("?", p));

						return GetModel (strSQL, parms);
				}
        #endregion
				#region GetModel
				
				public ProgramSetup GetModel (string p)
				{
						string strSQL = @"SELECT * FROM tblProgramSetup WHERE ID LIKE ?";
			 
						List<OdbcParameter> parms = new List<OdbcParameter>();
						parms.Add (new OdbcParameter ("?", p));

						return GetModel (strSQL, parms);
				}
				
				/// <summary>
				/// If several rows match, each one overwrites the model, so the last row read wins;
				/// if none match, the new model comes back with its default field values.
				/// </summary>
				private ProgramSetup GetModel (
						string sql, 
						List < OdbcParameter > paral, 
						MainSections CurrSection = MainSections.NONE
				)
				{
						ProgramSetup model = new ProgramSetup (i:1);

						CMD.dr.Readerdata (sql, paral, (byte)CurrSection);
						while (CMD.dr.Rread ().Read ()) {
								model.ID = Convert.ToInt32(CMD.dr.Rread () ["ID"]);
								model.Code = CMD.dr.Rread () ["Code"].ToString ();
								model.Name = CMD.dr.Rread()["Name"].ToString();
								model.Note = CMD.dr.Rread()["Note"].ToString();
								model.RefProgram = CMD.dr.Rread()["RefProgram"].ToString();
						}
						
						CMD.dr.Conreaderclose ();

						return model;
				}
				#endregion
				
				#region GetList
				
				public List<ProgramSetup> GetList (string p)
				{
						string strSQL = @"SELECT * FROM tblProgramSetup WHERE Code LIKE ?";
			 
						List<OdbcParameter> parms = new List<OdbcParameter>();
						parms.Add (new OdbcParameter ("?", p));
						 
						return GetList (strSQL, parms);
				}
				
				private List<ProgramSetup> GetList (
						string sql, 
						List < OdbcParameter > paral, 
						MainSections CurrSection = MainSections.NONE
				)
				{
						// The same list object is cleared and refilled on every call, so a list
						// returned earlier changes under the caller on the next GetList or
						// SetList.
						_ProgramSetuplist.Clear ();

						CMD.dr.Readerdata (sql, paral, (byte)CurrSection);
						while (CMD.dr.Rread ().Read ()) {
								_ProgramSetuplist.Add (new ProgramSetup (
										i:1) {
										ID = Convert.ToInt32(CMD.dr.Rread () ["ID"]),
										Code = CMD.dr.Rread()["Code"].ToString(),
										Name = CMD.dr.Rread()["Name"].ToString(),
										Note = CMD.dr.Rread()["Note"].ToString(),
										RefProgram = CMD.dr.Rread()["RefProgram"].ToString()
								});
						}
						
						CMD.dr.Conreaderclose ();

						return _ProgramSetuplist;
				}
				#endregion
				#region SetList
				
				/// <summary>
				/// Each dictionary must hold an "ID" key or the indexer throws, and only ID is
				/// filled, which is all the sync update reads; e.g. rows {ID=3} and {ID=7}, then
				/// Update under Type3, queue two sync updates, one for 3 and one for 7.
				/// </summary>
				public ProgramSetupController SetList (List<Dictionary<string, object>> obj)
				{
						_ProgramSetuplist.Clear ();

						foreach (Dictionary<string, object> item in obj) {
								_ProgramSetuplist.Add (new ProgramSetup (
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
						tblProgramSetupInsert (_ProgramSetup);
				}
				
				public void Update ()
				{
            // With None the full record in _ProgramSetup is rewritten, with Type3 every listed row
            // gets Sync set to '1', and any other value of MC.updatetype queues nothing.
            if(MC.updatetype == ManagerType.None) {
              tblProgramSetupUpdate(_ProgramSetup);
            }
            else if(MC.updatetype == ManagerType.Type3)
            {//检查同步状态 更新数据
                foreach (ProgramSetup item in _ProgramSetuplist) {
                        tblProgramSetupUpdateSync (item);
                }
				    }
				}
				
				public void Delete ()
				{
						tblProgramSetupDelete (_ProgramSetup);
				}
				
				private void tblProgramSetupInsert (ProgramSetup obj)
				{
						// 参数设置
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						// ODBC binds "?" markers by position, so the Add order must match the
						// column order in the INSERT text.
						parms.Add (new OdbcParameter ("?", obj.Code));
						parms.Add (new OdbcParameter ("?", obj.Name));
						parms.Add (new OdbcParameter ("?", obj.Note));
						parms.Add (new OdbcParameter ("?", obj.RefProgram));
						parms.Add (new OdbcParameter ("?", obj.Sync));

						CMD.datalist.Add (new datalist {
								sql = "INSERT INTO tblProgramSetup(Code,Name,Note,RefProgram,Sync) VALUES(?,?,?,?,?)", 
								para = parms });
				}
				
				private void tblProgramSetupUpdate (ProgramSetup obj)
				{
						// 参数设置
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.Code));
						parms.Add (new OdbcParameter ("?", obj.Name));
						parms.Add (new OdbcParameter ("?", obj.Note));
						parms.Add (new OdbcParameter ("?", obj.RefProgram));
						parms.Add (new OdbcParameter ("?", obj.Sync));
						// ID is added last because the WHERE marker follows the five SET markers.
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "UPDATE tblProgramSetup SET Code=?, Name=?, Note=?, RefProgram=?, Sync=? WHERE ID LIKE ? ",
								para = parms });
				}
				private void tblProgramSetupUpdateSync (ProgramSetup obj)
				{
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "UPDATE tblProgramSetup SET Sync='1' WHERE ID LIKE ? ",
								para = parms });
				}
				private void tblProgramSetupDelete (ProgramSetup obj)
				{
						List<OdbcParameter> parms = new List<OdbcParameter> ();
						parms.Add (new OdbcParameter ("?", obj.ID));

						CMD.datalist.Add (new datalist {
								sql = "DELETE FROM tblProgramSetup WHERE ID LIKE ? ",
								para = parms });
				}
				#endregion
				
				/// <summary>
				/// Save, Delete and the None branch of Update all read this shared model, so it
				/// must be filled before they are called.
				/// </summary>
				private ProgramSetup _ProgramSetup = ProgramSetup.Instance;
				private List<ProgramSetup> _ProgramSetuplist = new List<ProgramSetup> ();
				
				public ProgramSetupController ()
				{}
				private static readonly object padlock = new object ();
				private static ProgramSetupController _controller = null;
				#endregion
		}
}
