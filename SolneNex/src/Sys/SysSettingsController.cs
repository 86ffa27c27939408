/*
 * Reads settings from tblSysSettings through the shared CMD.dr reader and queues updates to it. A
 * single lazily created instance is offered through Instance. Updates are not run here: SetModel
 * stores the settings object, then Update adds a parameterized UPDATE to CMD.datalist for later
 * execution. Update should therefore follow SetModel, or it writes whatever object the field last
 * held.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using Obnodex;
using SQLexecute;
using rewrini;
using SQLdr;
using RegInfo;
using FoxLearn.License;
using SolneNex.Common;
using SolneNex.Model;



namespace SolneNex.Sys
{
    /// <summary>
    /// System settings
    /// </summary>
    public class SysSettingsController
    {

        /// <summary>
        /// Singleton pattern
        /// </summary>
        #region Singleton Pattern
        private static readonly object padlock = new object();
        private static SysSettingsController _controller = null;
        public SysSettingsController()
        {

        }
        public static SysSettingsController Instance
        {
            get
            {
                // The lock makes sure only one instance is created through Instance. The
                // constructor is public, so other instances can still be created directly.
                lock (padlock) { if (_controller == null) { _controller = new SysSettingsController(); } return _controller; }
            }
        }
        #endregion

        /// <summary>
        /// Until SetModel is called, Update writes the values held by SysSettings.Instance.
        /// </summary>
        private SysSettings _sys = SysSettings.Instance;
        public List<SysSettings> IntSys()
        {
            List<SysSettings> lst = new List<SysSettings>();
            CMD.dr.Readerdata("SELECT * FROM tblSysSettings");
            while (CMD.dr.Rread().Read())
            {
                // Spaces are removed from module and setting names but not from the value, so
                // "Main Module" is stored as "MainModule".
                lst.Add(new SysSettings(1)
                {
                    Module = CMD.dr.Rread()["Module"].ToString().Replace(" ", ""),
                    SettingName = CMD.dr.Rread()["Settings"].ToString().Replace(" ", ""),
                    SettingValue = CMD.dr.Rread()["Value"].ToString(),
                });
            }
            CMD.dr.Conreaderclose();
            return lst;
        }

        public List<string> GetListModulesSettingExist()
        {
            List<string> lst = new List<string>();
            // The IN subquery keeps every row whose Module is not null, so the result is each
            // distinct non-null module name once.
            CMD.dr.Readerdata("SELECT DISTINCT Module FROM tblSysSettings WHERE Module IN (SELECT Module FROM tblSysSettings)");
            while (CMD.dr.Rread().Read())
            {

                lst.Add(CMD.dr.Rread()["Module"].ToString());
            }
            CMD.dr.Conreaderclose();
            return lst;
        }

        public List<SysSettings> GetModuleList(string mod)
        {
            List<SysSettings> lst = new List<SysSettings>();
            // The module is matched with LIKE, so any wildcards in mod act as a pattern. Unlike
            // IntSys, names keep their spaces and Module is left unset.
            CMD.dr.Readerdata("SELECT * FROM tblSysSettings WHERE Module LIKE ?",
                new List<OdbcParameter>() { new OdbcParameter("?", mod) }, (byte)MainSections.NONE);
            while (CMD.dr.Rread().Read())
            {
                lst.Add(new SysSettings(1)
                {
                    SettingName = CMD.dr.Rread()["Settings"].ToString(),
                    SettingValue = CMD.dr.Rread()["Value"].ToString(),
                });
            }
            CMD.dr.Conreaderclose();
            return lst;
        }

        public void SetModel(SysSettings sy)
        {
            _sys = sy;
        }

        public void Update()
        {
            tblSysSettingsUpdate(_sys);
        }

        private void tblSysSettingsUpdate(SysSettings obj)
        {
            List<OdbcParameter> para = new List<OdbcParameter>();
            // Parameters are positional and must stay in the same order as the placeholders:
            // value, module, then setting.
            para.Add(new OdbcParameter("?", obj.SettingValue));
            para.Add(new OdbcParameter("?", obj.Module));
            para.Add(new OdbcParameter("?", obj.SettingName));

            // The statement is only queued here and takes effect when CMD.datalist is run
            // elsewhere.
            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblSysSettings SET Value = ? WHERE Module LIKE ? AND Settings LIKE ?",
                para = para
            });
        }


    }
}
