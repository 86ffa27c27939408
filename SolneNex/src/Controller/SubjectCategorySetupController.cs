/*
 * Moves subject category records between an edit view, a model object and the
 * tblSubjectCategorySetup table over ODBC. Reads go through CMD.dr: a query is opened, its rows
 * are mapped into models, and the reader is closed. Writes first copy the view's fields into the
 * model field, then add a parameterised statement to CMD.datalist instead of running it, so the
 * caller decides when the queue executes. The view, the model field and the list field are state
 * shared by every call on one controller instance.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;

namespace SolneNex.Controller
{
    public class SubjectCategorySetupController
    {
        /// <summary>
        /// Starts as the shared Model instance; UpdateView replaces it with a freshly read object,
        /// and from then on Save, Update and Delete fill that object instead.
        /// </summary>
        private Model.SubjectCategorySetup _SubjectCategorySetup = Model.SubjectCategorySetup.Instance;
        /// <summary>
        /// GetList reuses this one list for every call, so a list returned earlier is cleared and
        /// refilled by the next GetList call on the same controller.
        /// </summary>
        private List<Model.SubjectCategorySetup> _SubjectCategorySetuplist = new List<Model.SubjectCategorySetup>();
        private View.ISubjectCategorySetup _view;

        /// <summary>
        /// A null view leaves _view unset; UpdateView, Save, Update and Delete all read _view, so
        /// they need a controller built with a real view.
        /// </summary>
        public SubjectCategorySetupController(View.ISubjectCategorySetup view)
        {
            if (view != null)
            {
                _view = view;
                _view.SetController(this);
            }
        }

        private static readonly Object padlock = new Object();
        private static SubjectCategorySetupController _controller = null;

        /// <summary>
        /// Lazily creates one controller with no view, under the lock so concurrent first calls
        /// cannot build two; this instance suits the lookup methods, not the view-driven ones.
        /// </summary>
        public static SubjectCategorySetupController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new SubjectCategorySetupController(null);
                    return _controller;
                }
            }
        }

        /// <summary>
        /// Copies all three fields from the given view into the current model; Save, Update and
        /// Delete call it first so the queued statement carries what the view shows.
        /// </summary>
        public void UpdateModelViewData(View.ISubjectCategorySetup _v)
        {
            _SubjectCategorySetup.ID = _v.ID;
            _SubjectCategorySetup.Category = _v.Category;
            _SubjectCategorySetup.Order = _v.Order;
        }

        public void UpdateView()
        {
            // Loads the row whose ID matches the view's ID; if none matches, the view is refilled
            // from a model that no row has written to.
            _SubjectCategorySetup = GetModel("SELECT * FROM tblSubjectCategorySetup WHERE ID LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", _view.ID) });

            //update model view
            _view.ID = _SubjectCategorySetup.ID;
            _view.Category = _SubjectCategorySetup.Category;
            _view.Order = _SubjectCategorySetup.Order;
        }

        //Model---------------------------
        public Model.SubjectCategorySetup GetModel(String p)
        {
            return GetModel("SELECT * FROM tblSubjectCategorySetup WHERE ID LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// Each row read overwrites the same fields, so with several matches the last row wins.
        /// Convert.ToInt32 throws if ID or Order is DBNull.
        /// </summary>
        private Model.SubjectCategorySetup GetModel(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            Model.SubjectCategorySetup _obj = new Model.SubjectCategorySetup((byte)1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _obj.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _obj.Category = CMD.dr.Rread()["Category"].ToString();
                _obj.Order = Convert.ToInt32(CMD.dr.Rread()["Order"]);
            }
            CMD.dr.Conreaderclose();
            return _obj;
        }

        public List<Model.SubjectCategorySetup> GetListAll()
        {
            return GetList("SELECT * FROM tblSubjectCategorySetup", null);
        }

        public List<Model.SubjectCategorySetup> GetList(String p)
        {
            return GetList("SELECT * FROM tblSubjectCategorySetup WHERE Category LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// Builds one model per row, in reader order; an empty result leaves the list empty and
        /// still returns it.
        /// </summary>
        private List<Model.SubjectCategorySetup> GetList(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            _SubjectCategorySetuplist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _SubjectCategorySetuplist.Add(new Model.SubjectCategorySetup((byte)1)
                                       {
                                           ID = Convert.ToInt32(CMD.dr.Rread()["ID"]),
                                           Category = CMD.dr.Rread()["Category"].ToString(),
                                           Order = Convert.ToInt32(CMD.dr.Rread()["Order"])
                                       });
            }
            CMD.dr.Conreaderclose();
            return _SubjectCategorySetuplist;
        }
        //Model end------------------------
        public void Save()
        {
            // The view must be pulled in first, because the insert helper reads only the model.
            UpdateModelViewData(_view);
            tblSubjectCategorySetupInsert(_SubjectCategorySetup);
        }

        public void Update()
        {
            UpdateModelViewData(_view);
            tblSubjectCategorySetupUpdate(_SubjectCategorySetup);
        }

        public void Delete()
        {
            UpdateModelViewData(_view);
            tblSubjectCategorySetupDelete(_SubjectCategorySetup);
        }

        /// <summary>
        /// Adds the INSERT to CMD.datalist without running it. ID is left out, so the table
        /// supplies it. ODBC placeholders are positional, so the Add order must match the order of
        /// the ? marks.
        /// </summary>
        private void tblSubjectCategorySetupInsert(Model.SubjectCategorySetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Category));
            paral.Add(new OdbcParameter("?", obj.Order));

            // Order is bracketed because it is an SQL keyword.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "INSERT INTO tblSubjectCategorySetup(Category,[Order]) VALUES(?,?)", para = paral });
        }

        private void tblSubjectCategorySetupUpdate(Model.SubjectCategorySetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.Category));
            paral.Add(new OdbcParameter("?", obj.Order));
            paral.Add(new OdbcParameter("?", obj.ID));

            // Parameters bind in order: Category, then Order, then ID for the WHERE clause.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "UPDATE tblSubjectCategorySetup SET Category=?, [Order]=? WHERE ID LIKE ? ", para = paral });
        }

        private void tblSubjectCategorySetupDelete(Model.SubjectCategorySetup obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
            paral.Add(new OdbcParameter("?", obj.ID));
            // Only the ID is bound; the other model fields play no part in the delete.
            CMD.datalist.Add(new SQLexecute.datalist { sql = "DELETE FROM tblSubjectCategorySetup WHERE ID LIKE ? ", para = paral });
        }
    }
}
