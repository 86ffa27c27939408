/*
 * Links an IWebUser screen to the tblWebUser table. GetModel and GetList read rows through CMD.dr
 * into WebUser models. Save, Update and Delete each add one parameterised statement to
 * CMD.datalist and do not run it themselves. The working record is _WebUser: it starts as the
 * shared WebUser.Instance, UpdateView and SetModel replace it, and UpdateModelViewData overwrites
 * some of its fields. Save and Delete use _WebUser as it stands, while Update first refreshes it
 * from _view. The controller that Instance builds has no view, so calling UpdateView or Update on
 * it throws.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using SolneNex.Common;
using SolneNex.Model;
using SolneNex.View;
using SQLexecute;

namespace SolneNex.Controller
{
    /// <summary>
    /// Web user account
    /// </summary>
    public class WebUserController
    {
        /// <summary>
        /// Stays null when the controller is built without a view, as the shared Instance is.
        /// </summary>
        private IWebUser _view;

        private static readonly object padlock = new object();
        private static WebUserController _controller = null;
        /// <summary>
        /// This begins as the shared WebUser.Instance object, so setting fields on it before
        /// UpdateView or SetModel replaces it changes that shared object.
        /// </summary>
        private WebUser _WebUser = WebUser.Instance;
        private List<WebUser> _WebUserlist = new List<WebUser>();


        public WebUserController(IWebUser view)
        {
            if (view != null)
            {
                this._view = view; view.SetController(this);
            }
        }
        public static WebUserController Instance
        {
            get { lock (padlock) { if (_controller == null) { _controller = new WebUserController(null); } return _controller; } }
        }

        #region GetFormData
        /// <summary>
        /// Copies only ID, RegNo and Password from the given view. Type keeps whatever it held
        /// before. Sync is reset to "0" on every call.
        /// </summary>
        public void UpdateModelViewData(IWebUser _v)
        {
            _WebUser.ID = _v.ID;
            _WebUser.RegNo = _v.RegNo;
            _WebUser.Password = _v.Password;
            _WebUser.Sync = "0";
            _WebUser.Status = "";
        }
        #endregion

        #region UpdateView
        /// <summary>
        /// The row is loaded into _WebUser only. Nothing is written back to the view.
        /// </summary>
        public void UpdateView()
        {
            _WebUser = GetModel("SELECT * FROM tblWebUser WHERE ID LIKE ?", new List<OdbcParameter>() { new OdbcParameter("?", _view.ID) });
        }
        #endregion

        #region GetModel
        public WebUser GetModel(string p)
        {
            return GetModel("SELECT * FROM tblWebUser WHERE ID LIKE ?",
                new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// When several rows match, each pass overwrites the model, so the last row read wins. When
        /// no row matches, the freshly built model comes back unchanged.
        /// </summary>
        private WebUser GetModel(string sql, List<OdbcParameter> paral,
            MainSections CurrSection = MainSections.NONE)
        {
            var model = new WebUser(1);

            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {

                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                model.RegNo = (CMD.dr.Rread()["RegNo"]).ToString();
                model.Password = (CMD.dr.Rread()["Password"]).ToString();
                model.Type = (CMD.dr.Rread()["Type"]).ToString();
                model.Sync = (CMD.dr.Rread()["Sync"]).ToString();
            }

            CMD.dr.Conreaderclose();
            return model;
        }
        #endregion

        #region GetList
        /// <summary>
        /// Matches on RegNo with LIKE, unlike GetModel, which matches on ID.
        /// </summary>
        public List<WebUser> GetList(string p)
        {
            return GetList("SELECT * FROM tblWebUser WHERE RegNo LIKE ?",
                new List<OdbcParameter>() { new OdbcParameter("?", p) });
        }

        private List<WebUser> GetList(string sql, List<OdbcParameter> paral,
            MainSections CurrSection = MainSections.NONE)
        {
            // The returned list is this controller's own field and is cleared on every call, so a
            // list returned earlier changes under its holder.
            _WebUserlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _WebUserlist.Add(new WebUser(1)
                {
                    ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                    RegNo = (CMD.dr.Rread()["RegNo"]).ToString(),
                    Password = (CMD.dr.Rread()["Password"]).ToString(),
                    Type = (CMD.dr.Rread()["Type"]).ToString(),
                    Sync = (CMD.dr.Rread()["Sync"]).ToString(),
                });
            }

            CMD.dr.Conreaderclose();
            return _WebUserlist;
        }
        #endregion

        #region SetModel
        /// <summary>
        /// The caller's object is stored as it is, so Save or Delete then works on that same
        /// instance.
        /// </summary>
        public void SetModel(WebUser wser)
        {
            _WebUser = wser;
        }
        #endregion

        #region Save()
        // This saves the record to the database
        public void Save()
        {
            // The view is not read here, so the record must already be set through SetModel or
            // UpdateModelViewData.
            tblWebUserInsert(_WebUser);
        }
        #endregion

        #region Update
        // Edit this record
        public void Update()
        {
            // Update the view to the model to make sure the all the parts of the model is updated
            UpdateModelViewData(_view);
            // UpdateModelViewData sets the whole model, but the statement built here writes only
            // Password and Sync.
            tblWebUserUpdate(_WebUser);
        }
        #endregion

        #region Delete
        // This deletes a single record
        public void Delete()
        {
            // The ID used is whatever _WebUser holds now; the view is not read first.
            tblWebUserDelete(_WebUser);
        }
        #endregion

        #region SQL Actions
        private void tblWebUserInsert(WebUser obj)
        {
            // Add to the database
            List<OdbcParameter> para = new List<OdbcParameter>();

            // Positional ? markers: the values must follow the column order RegNo, Password, Type,
            // Sync.
            para.Add(new OdbcParameter("?", obj.RegNo));
            para.Add(new OdbcParameter("?", obj.Password));
            para.Add(new OdbcParameter("?", obj.Type));
            para.Add(new OdbcParameter("?", obj.Sync));

            CMD.datalist.Add(new datalist()
            {
                sql = "INSERT INTO tblWebUser(RegNo,Password,Type,Sync) VALUES(?,?,?,?)",
                para = para
            });
        }

        private void tblWebUserUpdate(WebUser obj)
        {
            // Update to the database
            List<OdbcParameter> para = new List<OdbcParameter>();
            para.Add(new OdbcParameter("?", obj.Password));
            para.Add(new OdbcParameter("?", obj.Sync));
            // ID goes last because it fills the WHERE marker, which follows the two SET markers.
            para.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new datalist()
            {
                sql = "UPDATE tblWebUser SET Password=?, Sync=? WHERE ID LIKE ? ",
                para = para
            });
        }

        private void tblWebUserDelete(WebUser obj)
        {
            // Delete from the database
            List<OdbcParameter> para = new List<OdbcParameter>();

            para.Add(new OdbcParameter("?", obj.ID));

            CMD.datalist.Add(new datalist()
            {
                sql = "DELETE FROM tblWebUser WHERE ID LIKE ? ",
                para = para
            });
        }
        #endregion
    }
}
