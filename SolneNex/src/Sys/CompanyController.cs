/*
 * Moves a company record between the tblCompany table, an ICompany view and a Company model, and
 * queues insert, update and delete commands instead of running them. UpdateView and GetModel read
 * every row of tblCompany, so when there are several rows the last one read wins.
 * UpdateModelViewData copies the view's fields into the model held in _Company. Save, Update and
 * Delete then build ODBC commands from that same model object and add them to CMD.datalist. Update
 * and Delete depend on _Company already holding the row's ID, which UpdateView sets, so UpdateView
 * has to run before them.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;




namespace SolneNex.Sys
{
    public class CompanyController
    {

        /// <summary>
        /// Set only when the constructor gets a non-null view; the instance returned by Instance
        /// has no view.
        /// </summary>
        private ICompany _view;
        private Model.Company _Company = Model.Company.Instance;
        /// <summary>
        /// Guards the lazy creation in Instance, so concurrent first calls still build only one
        /// controller.
        /// </summary>
        private static readonly object padlock = new object();

        private static CompanyController _controller = null;
        /// <summary>
        /// A non-null view is stored and told about this controller through SetController; a null
        /// view skips both steps.
        /// </summary>
        public CompanyController(ICompany view)
        {
            if (view != null)
            {
                _view = view;
                view.SetController(this);
            }
        }

        public static CompanyController Instance
        {
            get
            {
                // The null check sits inside the lock, so two threads arriving together cannot
                // both see null and each create a controller.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new CompanyController(null);

                    return _controller;
                }
            }
        }

        //--------------Update --------------------------

        public void UpdateView()
        {
            // Fills the view from each row in turn; with two rows, the second row's values
            // overwrite the first's.
            CMD.dr.Readerdata("SELECT * FROM tblCompany");

            while (CMD.dr.Rread().Read())
            {


                // The shared model keeps the loaded record's ID, which Update's WHERE reads.
                _Company.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _view.CompanyName = CMD.dr.Rread()["CompanyName"].ToString();
                _view.Address1 = CMD.dr.Rread()["Address"].ToString();
                _view.Address2 = CMD.dr.Rread()["Address2"].ToString();
                _view.TP = CMD.dr.Rread()["Tel"].ToString();
                // A NULL Logo column leaves the view's current logo as it was instead of clearing
                // it.
                if (!(CMD.dr.Rread()["Logo"] == System.DBNull.Value))
                    _view.Logo = CMM.ByteArrayToImage((byte[])CMD.dr.Rread()["Logo"]);
                _view.Address2 = CMD.dr.Rread()["Address2"].ToString();
                _view.Web = CMD.dr.Rread()["Web"].ToString();
                _view.Email = CMD.dr.Rread()["Email"].ToString();

            }
            CMD.dr.Conreaderclose();

        }
        //---------------Database--Model  --------------------------


        public void UpdateModelViewData(ICompany _v)
        {
            _Company.CompanyName = _v.CompanyName;
            _Company.Address = _v.Address1;
            _Company.Tel = _v.TP;
            // The image is turned into bytes here, so the model holds the logo in the byte[] form
            // that GetModel reads back from tblCompany.
            _Company.Logo = CMM.ImageToByteArray(_v.Logo);
            _Company.Address2 = _v.Address2;
            _Company.Web = _v.Web;
            _Company.Email = _v.Email;
        }


        public Model.Company GetModel()

        {
            // Builds a new model instead of touching _Company; if tblCompany has no rows, it comes
            // back with only what the constructor set.
            Model.Company _model = new Model.Company(1);

            CMD.dr.Readerdata("SELECT * FROM tblCompany");

            while (CMD.dr.Rread().Read())
            {
                _model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
                _model.CompanyName = CMD.dr.Rread()["CompanyName"].ToString();
                _model.Address = CMD.dr.Rread()["Address"].ToString();
                _model.Tel = CMD.dr.Rread()["Tel"].ToString();
                if (!(CMD.dr.Rread()["Logo"] == System.DBNull.Value))

                    _model.Logo = (byte[])CMD.dr.Rread()["Logo"];


                _model.Address2 = CMD.dr.Rread()["Address2"].ToString();
                _model.Web = CMD.dr.Rread()["Web"].ToString();
                _model.Email = CMD.dr.Rread()["Email"].ToString();
            }
            CMD.dr.Conreaderclose();

            return _model;
        }
        //-------------DataBase-methord--------------------------
        public void Save()
        {
            // The view is copied into _Company first, so the insert carries the view's current
            // values.
            UpdateModelViewData(_view);
            tblCompanyInsert(_Company);
        }
        public void Update()
        {

            // Unlike Save, this does not copy the view first, so UpdateModelViewData must be
            // called beforehand or the model's earlier values are written back.
            tblCompanyUpdate(_Company);
        }
        public void Delete()
        {
            tblCompanyDelete(_Company);
        }

        /// <summary>
        /// ODBC placeholders are positional, so the order of para.Add calls must match the column
        /// list; Logo goes last and only when present, giving six placeholders without a logo and
        /// seven with one.
        /// </summary>
        private void tblCompanyInsert(Model.Company obj)
        {
            List<OdbcParameter> para = new List<OdbcParameter>();

            para.Add(new OdbcParameter("?", obj.CompanyName));
            para.Add(new OdbcParameter("?", obj.Address));
            para.Add(new OdbcParameter("?", obj.Tel));
            para.Add(new OdbcParameter("?", obj.Address2));
            para.Add(new OdbcParameter("?", obj.Web));
            para.Add(new OdbcParameter("?", obj.Email));
            if (obj.Logo == null)
                CMD.datalist.Add(new SQLexecute.datalist()
                {
                    sql = "INSERT INTO tblCompany(CompanyName,Address,Tel,Address2,Web,Email) VALUES(?,?,?,?,?,?)",
                    para = para

                });
            else
            {
                para.Add(new OdbcParameter("?", obj.Logo));

                CMD.datalist.Add(new SQLexecute.datalist()
                {
                    sql = "INSERT INTO tblCompany(CompanyName,Address,Tel,Address2,Web,Email,Logo) VALUES(?,?,?,?,?,?,?)",

                    para = para

                });

            }

        }
        private void tblCompanyUpdate(Model.Company obj)
        {
            List<OdbcParameter> para = new List<OdbcParameter>();

            para.Add(new OdbcParameter("?", obj.CompanyName));
            para.Add(new OdbcParameter("?", obj.Address));
            para.Add(new OdbcParameter("?", obj.Tel));

            // Logo sits fourth to match its place in the SET list, and it is passed even when
            // null.
            para.Add(new OdbcParameter("?", obj.Logo));
            para.Add(new OdbcParameter("?", obj.Address2));
            para.Add(new OdbcParameter("?", obj.Web));
            para.Add(new OdbcParameter("?", obj.Email));
            // ID goes last because it fills the WHERE placeholder that follows the seven SET
            // values.
            para.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblCompany SET CompanyName=?, Address=?, Tel=?, Logo=?, Address2=?, Web=?, Email=? WHERE ID LIKE ? ",
                para = para

            });

        }
        private void tblCompanyDelete(Model.Company obj)
        {
            List<OdbcParameter> para = new List<OdbcParameter>();
            // Takes the ID held in _Company, which UpdateView sets from the loaded row.
            para.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblCompany WHERE ID LIKE ? ",
                para = para

            });


        }


    }
}
