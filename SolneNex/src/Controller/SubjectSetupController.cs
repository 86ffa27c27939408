/*
 * Reads tblSubjectSetup rows into Model.SubjectSetup objects: either the row for one subject code,
 * or every row. The public methods pass their SQL and ? parameters to private readers. Those
 * readers go through CMD.dr with Readerdata, Rread and Conreaderclose, taking the subject code,
 * name, category, ECTS and reference code from each row. Instance hands out one shared controller
 * built with no view.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using SolneNex.Common;

namespace SolneNex.Controller
{
    /// <summary>
    /// Reads subjects from tblSubjectSetup, one by subject code or all of them.
    /// </summary>
    public class SubjectSetupController
    {
        /// <summary>
        /// Reused by every GetList call, so a list returned earlier is emptied and refilled by the
        /// next call.
        /// </summary>
        private List<Model.SubjectSetup> _SubjectSetuplist = new List<Model.SubjectSetup>();

        public SubjectSetupController(View.ISubjectSetup view)
        {
            // A null view is allowed. Instance passes null, so the shared controller is bound to
            // no view.
            if (view != null)
                view.SetController(this);
        }

        private static readonly Object padlock = new Object();
        private static SubjectSetupController _controller = null;

        public static SubjectSetupController Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so concurrent readers
                // of Instance get the same controller.
                lock (padlock)
                {
                    if (_controller == null)
                        _controller = new SubjectSetupController(null);
                    return _controller;
                }
            }
        }

        //Model---------------------------
        public Model.SubjectSetup GetModelBySubjectCode(String p)
        {
            // The code is matched with LIKE, so a value holding % or _ can match several subjects,
            // and the last row read then fills the model. For example, AB% matching AB1 and then
            // AB2 gives AB2.
            return GetModel("SELECT * FROM tblSubjectSetup WHERE SubjectCode LIKE ?", new List<OdbcParameter> { new OdbcParameter("?", p) });
        }

        /// <summary>
        /// With no matching row the fresh SubjectSetup(1) comes back with its fields unset.
        /// </summary>
        private Model.SubjectSetup GetModel(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            Model.SubjectSetup _obj = new Model.SubjectSetup((byte)1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                _obj.SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString();
                _obj.Subject = CMD.dr.Rread()["Subject"].ToString();
                _obj.Category = CMD.dr.Rread()["Category"].ToString();
                // ECTS must hold a number, because Convert.ToInt32 throws on DBNull or on text it
                // cannot parse.
                _obj.ECTS = Convert.ToInt32(CMD.dr.Rread()["ECTS"]);
                _obj.RefSubjectCode = CMD.dr.Rread()["RefSubjectCode"].ToString();
            }
            CMD.dr.Conreaderclose();
            return _obj;
        }

        public List<Model.SubjectSetup> GetListAll()
        {
            // There is no WHERE and no parameter, so GetList gets a null paral and reads every
            // subject row.
            return GetList("SELECT * FROM tblSubjectSetup");
        }

        /// <summary>
        /// The returned list is a shared field that is cleared on each call.
        /// </summary>
        private List<Model.SubjectSetup> GetList(String sql, List<OdbcParameter> paral = null, MainSections CurrSection = MainSections.NONE)
        {
            _SubjectSetuplist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                // Each row gets a new model object, so the entries are distinct objects even
                // though the list holding them is shared.
                _SubjectSetuplist.Add(new Model.SubjectSetup((byte)1)
                                       {
                                           SubjectCode = CMD.dr.Rread()["SubjectCode"].ToString(),
                                           Subject = CMD.dr.Rread()["Subject"].ToString(),
                                           Category = CMD.dr.Rread()["Category"].ToString(),
                                           ECTS = Convert.ToInt32(CMD.dr.Rread()["ECTS"]),
                                           RefSubjectCode = CMD.dr.Rread()["RefSubjectCode"].ToString()
                                       });
            }
            CMD.dr.Conreaderclose();
            return _SubjectSetuplist;
        }
        //Model end------------------------
    }
}
