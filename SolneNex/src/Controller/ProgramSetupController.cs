/*
 * Moves program setup records between a view, a model object and the tblProgramSetup table over
 * ODBC. Reads run at once through CMD.dr: Readerdata opens the query, each row from Rread is
 * copied into a ProgramSetup, and Conreaderclose ends the read. Save, Update and Delete run no SQL
 * here; they only add statements with positional parameters to CMD.datalist. Any method that reads
 * _view needs a controller built with a view, and the controller from Instance has none.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;
using SolneNex.Model;
using SolneNex.View;

namespace SolneNex.Controller
{
    public class ProgramSetupController
    {
        private IProgramSetup _view;
        /// <summary>
        /// Locking on padlock makes concurrent first calls to Instance create only one controller.
        /// </summary>
        private static readonly object padlock = new object();
        private static ProgramSetupController _controller = null;
        /// <summary>
        /// Starts as the shared model instance, but UpdateView replaces it with the object GetModel
        /// returns, so later writes go to that object instead.
        /// </summary>
        private ProgramSetup _ProgramSetup = SolneNex.Model.ProgramSetup.Instance;
        /// <summary>
        /// A single list is reused: GetList returns it and SetList refills it, so a list a caller
        /// kept is cleared by the next call to either.
        /// </summary>
        private List<ProgramSetup> _ProgramSetuplist = new List<SolneNex.Model.ProgramSetup>();

        /// <summary>
        /// With a null view nothing is stored; otherwise the view gets this controller through
        /// SetController so it can call back.
        /// </summary>
        public ProgramSetupController(IProgramSetup view)
        {
            if (view != null)
            {
                _view = view;
                view.SetController(this);
            }
        }



        public static ProgramSetupController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new ProgramSetupController(null);
                    return _controller;
                }
            }
        }


        /// <summary>
        /// Status and Sync are reset on every copy, so each Save, Delete and None-type Update
        /// queues the row with Sync "0".
        /// </summary>
        public void UpdateModelView()
        {
            _ProgramSetup.ID = _view.ID;
            _ProgramSetup.Code = _view.Code;
            _ProgramSetup.Name = _view.ProgramName;
            _ProgramSetup.Note = _view.Note;
            _ProgramSetup.RefProgram = _view.RefCode;
            _ProgramSetup.Status = "";
            _ProgramSetup.Sync = "0";
        }
        public void UpdateView()
        {
            // The view's ID is the key; the view's other fields are then overwritten from the row
            // found.
            _ProgramSetup = GetModel("SELECT * FROM tblProgramSetup WHERE ID LIKE ?", new List<System.Data.Odbc.OdbcParameter>() { new System.Data.Odbc.OdbcParameter("?", _view.ID) });
            _view.Code = _ProgramSetup.Code;
            _view.ProgramName = _ProgramSetup.Name;
            _view.Note = _ProgramSetup.Note;
            _view.RefCode = _ProgramSetup.RefProgram;
        }

        public ProgramSetup GetModelByCode(string p)
        {
            return GetModel("SELECT * FROM tblProgramSetup WHERE Code LIKE ?", new List<System.Data.Odbc.OdbcParameter>() { new System.Data.Odbc.OdbcParameter("?", p) });
        }

        public ProgramSetup GetModel(string p)
        {
            // p is the program's ID, the key that UpdateView, Update and Delete use.
            return GetModel("SELECT * FROM tblProgramSetup WHERE ID LIKE ?", new List<System.Data.Odbc.OdbcParameter>() { new System.Data.Odbc.OdbcParameter("?", p) });
        }


        /// <summary>
        /// If no row matches, the result is the fresh ProgramSetup(1) with its default fields. If
        /// several rows match, each overwrites the last, so the final row read wins. Example: a
        /// LIKE pattern matching IDs 3 and 30 returns the fields of whichever row came second.
        /// </summary>
        private ProgramSetup GetModel(string sql, List<System.Data.Odbc.OdbcParameter> paral, MainSections CurrSection=MainSections.NONE)
        {
            ProgramSetup smodel = new ProgramSetup(1);
            SolneNex.Common.CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (SolneNex.Common.CMD.dr.Rread().Read())
            {
                smodel.ID = Convert.ToInt32(SolneNex.Common.CMD.dr.Rread()["ID"]);
                smodel.Code = SolneNex.Common.CMD.dr.Rread()["Code"].ToString();
                smodel.Name = SolneNex.Common.CMD.dr.Rread()["Name"].ToString();
                smodel.Note = SolneNex.Common.CMD.dr.Rread()["Note"].ToString();
                smodel.RefProgram = SolneNex.Common.CMD.dr.Rread()["RefProgram"].ToString();
            }
            SolneNex.Common.CMD.dr.Conreaderclose();
            return smodel;
        }



        public List<ProgramSetup> GetList(string p)
        {
            return GetList("SELECT * FROM tblProgramSetup WHERE Code LIKE ?", new List<System.Data.Odbc.OdbcParameter>() { new System.Data.Odbc.OdbcParameter("?", p) });
        }

        /// <summary>
        /// Each row becomes a new ProgramSetup(1), so with no match the shared list is returned
        /// empty.
        /// </summary>
        private List<ProgramSetup> GetList(string sql, List<System.Data.Odbc.OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            _ProgramSetuplist.Clear();
            SolneNex.Common.CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (SolneNex.Common.CMD.dr.Rread().Read())
            {
                _ProgramSetuplist.Add(new ProgramSetup(1)
                {
                    ID = Convert.ToInt32(SolneNex.Common.CMD.dr.Rread()["ID"]),
                    Code= SolneNex.Common.CMD.dr.Rread()["Code"].ToString(),
                    Name = SolneNex.Common.CMD.dr.Rread()["Name"].ToString(),
                    Note = SolneNex.Common.CMD.dr.Rread()["Note"].ToString(),
                    RefProgram = SolneNex.Common.CMD.dr.Rread()["RefProgram"].ToString()
                });
            }
            SolneNex.Common.CMD.dr.Conreaderclose();

            return _ProgramSetuplist;
        }

        /// <summary>
        /// Only ID is read from each dictionary, so every entry must have an "ID" key convertible
        /// to int. The other fields stay at their defaults, which is enough because the sync update
        /// sends only ID.
        /// </summary>
        public ProgramSetupController SetList(List<Dictionary<string, object>> obj)
        {
            _ProgramSetuplist.Clear();
            foreach (Dictionary<string, object> ld in obj)
            {
                _ProgramSetuplist.Add(new ProgramSetup(1)
                {
                    ID = Convert.ToInt32(ld["ID"])
                });
            }
            // This controller is returned, so a chained Update marks the rows listed here.
            return this;
        }

        public void Save()
        {
            UpdateModelView();
            tblProgramSetupInsert(_ProgramSetup);
        }
        /// <summary>
        /// When updatetype is None, the view's fields are written to one row. When it is Type3, one
        /// sync statement is queued for each entry in the list last filled by SetList or GetList.
        /// Any other value queues nothing.
        /// </summary>
        public void Update()
        {
            if (MC.updatetype == ManagerType.None)
            {
                UpdateModelView();
                tblProgramSetupUpdate(_ProgramSetup);
            }
            else if (MC.updatetype == ManagerType.Type3)
            {
                foreach (ProgramSetup item in _ProgramSetuplist)
                {
                    tblProgramSetupUpdateSync(item);
                }
            }
        }
        public void Delete()
        {
            UpdateModelView();
            tblProgramSetupDelete(_ProgramSetup);
        }
        
       
        /// <summary>
        /// The parameters are added in the same order as the columns in the INSERT. ID is not among
        /// them.
        /// </summary>
        private void tblProgramSetupInsert(ProgramSetup obj)
        {
            List<OdbcParameter> list = new List<OdbcParameter>();
            list.Add(new OdbcParameter("?", obj.Code));
            list.Add(new OdbcParameter("?", obj.Name));
            list.Add(new OdbcParameter("?", obj.Note));
            list.Add(new OdbcParameter("?", obj.RefProgram));
            list.Add(new OdbcParameter("?", obj.Sync));
            SolneNex.Common.CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "INSERT INTO tblProgramSetup(Code,Name,Note,RefProgram,Sync) VALUES(?,?,?,?,?)",
                para = list
            });
        }
        /// <summary>
        /// ID is added last because it fills the WHERE placeholder that follows the five SET
        /// placeholders; reordering the Add calls would write values into the wrong columns.
        /// </summary>
        private void tblProgramSetupUpdate(ProgramSetup obj)
        {
            List<OdbcParameter> list = new List<OdbcParameter>();
            list.Add(new OdbcParameter("?", obj.Code));
            list.Add(new OdbcParameter("?", obj.Name));
            list.Add(new OdbcParameter("?", obj.Note));
            list.Add(new OdbcParameter("?", obj.RefProgram));
            list.Add(new OdbcParameter("?", obj.Sync));
            list.Add(new OdbcParameter("?", obj.ID));

            SolneNex.Common.CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblProgramSetup SET Code=?, Name=?, Note=?, RefProgram=?, Sync=? WHERE ID LIKE ? ",
                para = list
            });

        }

        /// <summary>
        /// Only the ID is bound; Sync is set to the literal '1', the opposite of the "0" that
        /// UpdateModelView sets.
        /// </summary>
        private void tblProgramSetupUpdateSync(ProgramSetup obj)
        {
            List<OdbcParameter> list = new List<OdbcParameter>();
            list.Add(new OdbcParameter("?", obj.ID));

            SolneNex.Common.CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblProgramSetup SET Sync='1' WHERE ID LIKE ? ",
                para = list
            });

        }


        /// <summary>
        /// Only ID is bound. Delete still calls UpdateModelView first, so the ID comes from the
        /// view.
        /// </summary>
        private void tblProgramSetupDelete(ProgramSetup obj)
        {
            List<OdbcParameter> list = new List<OdbcParameter>();
            list.Add(new OdbcParameter("?", obj.ID));
            SolneNex.Common.CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblProgramSetup WHERE ID LIKE ? ",
                para = list
            });

        }
    }
}
