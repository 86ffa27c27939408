/*
 * Moves academic year and semester rows between a view, a shared model object and the
 * tblAcademicYearSemester table over ODBC. Reads go through CMD.dr: GetModel and GetList run a
 * query, copy its columns into AcademicYearSemester objects and close the reader. Writes never
 * touch the database here. Save, Update and Delete pick a statement by the save, update or delete
 * type in Common.MC, then append it with its parameters to CMD.datalist. Save and Delete first
 * pull the view's fields into the shared model through UpdateModelViewData. Update uses whatever
 * that model and the row list already hold, so that state must be filled before Update runs.
 */
using System;
using System.Collections.Generic;
using SolneNex.Common;
using SolneNex.Model;
using System.Data.Odbc;
using SolneNex.View;

namespace SolneNex.Controller
{
    using Common = TeldaTix.Common;
    using ManagerType = TeldaTix.Common.ManagerType;
    public class AcademicYearSemesterController
    {
        /// <summary>
        /// Locks the lazy creation in Instance, so concurrent callers get a single controller.
        /// </summary>
        private static readonly Object padlock = new Object();
        private static AcademicYearSemesterController _controller = null;
        IAcademicYearSemester _view;
        /// <summary>
        /// This is the model the write methods act on: Save, Update and Delete all read this one
        /// object, which UpdateModelViewData fills from the view.
        /// </summary>
        AcademicYearSemester _AcademicYearSemester = AcademicYearSemester.Instance;
        /// <summary>
        /// GetList and SetList reuse this list and clear it first. The list GetList returns is this
        /// same object, so a later call empties and refills what an earlier caller holds. Update
        /// with Type3 walks it.
        /// </summary>
        List<AcademicYearSemester> _AcademicYearSemesterlist = new List<AcademicYearSemester>();
        /// <summary>
        /// With a null view, as Instance passes, nothing is wired. Otherwise the view gets this
        /// controller back through SetController.
        /// </summary>
        public AcademicYearSemesterController(IAcademicYearSemester view)
        {
            if (view != null) {
                _view = view;
                view.SetController(this);
            }
        }
        
        public static AcademicYearSemesterController Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_controller == null) _controller = new AcademicYearSemesterController(null);
                    return _controller;
                }
            }
        }
        /// <summary>
        /// Status is reset to empty and Sync to "0" on each copy, so rows written from the view are
        /// marked unsynced until tblAcademicYearSemesterUpdateSync sets Sync to '1'.
        /// </summary>
        public void UpdateModelViewData()
        {
            _AcademicYearSemester.ID = _view.ID;
			_AcademicYearSemester.ProgramCode = _view.objProgram.Code;
			_AcademicYearSemester.Year = _view.AcadamicYear;
            _AcademicYearSemester.No = _view.No;
			_AcademicYearSemester.Type =  _view.Type;
			_AcademicYearSemester.Status = "";
			_AcademicYearSemester.Sync =  "0";
		}
		public AcademicYearSemester GetModelByID(string p)
        {
            return GetModel("SELECT * FROM tblAcademicYearSemester WHERE ID LIKE ?",
            new List<OdbcParameter>() { new OdbcParameter("?", p) }
            );
        }
		public AcademicYearSemester GetModel(string p)
        {
            return GetModel("SELECT * FROM tblAcademicYearSemester WHERE ID LIKE ?",
            new List<OdbcParameter>() { new OdbcParameter("?", p) }
            );
        }
        /// <summary>
        /// Reads every matching row into one model, so with several matches the last row's values
        /// win. With no match, the fresh AcademicYearSemester(1) is returned as constructed. The
        /// parameter goes through LIKE, so wildcard characters in it can match more than one ID.
        /// </summary>
        private AcademicYearSemester GetModel(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            AcademicYearSemester model = new AcademicYearSemester(1);
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
				model.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
				model.Year = CMD.dr.Rread()["Year"].ToString();
				model.No = Convert.ToInt32(CMD.dr.Rread()["No"]);
				model.Type = CMD.dr.Rread()["Type"].ToString();
			}
            CMD.dr.Conreaderclose();
            return model;
        }
        public List<AcademicYearSemester> GetList(string p)
        {
            return GetList("SELECT * FROM tblAcademicYearSemester WHERE ProgramCode LIKE ?",
                new List<OdbcParameter>() { new OdbcParameter("?", p) }
                );
        }
        /// <summary>
        /// Each row becomes a new object, so entries share no state. A query with no match returns
        /// the cleared, empty list.
        /// </summary>
        private List<AcademicYearSemester> GetList(string sql, List<OdbcParameter> paral, MainSections CurrSection = MainSections.NONE)
        {
            _AcademicYearSemesterlist.Clear();
            CMD.dr.Readerdata(sql, paral, (byte)CurrSection);
            while (CMD.dr.Rread().Read())
            {
                AcademicYearSemester model = new AcademicYearSemester(1);
                model.ID = Convert.ToInt32(CMD.dr.Rread()["ID"]);
				model.ProgramCode = CMD.dr.Rread()["ProgramCode"].ToString();
				model.Year = CMD.dr.Rread()["Year"].ToString();
				model.No = Convert.ToInt32(CMD.dr.Rread()["No"]);
				model.Type = CMD.dr.Rread()["Type"].ToString();
				_AcademicYearSemesterlist.Add(model);
            }
            CMD.dr.Conreaderclose();
            return _AcademicYearSemesterlist;
        }
        /// <summary>
        /// Only the ID key of each dictionary is read. A dictionary without that key throws
        /// KeyNotFoundException and leaves the list partly filled.
        /// </summary>
        public AcademicYearSemesterController SetList(List<Dictionary<string, object>> obj)
        {
            _AcademicYearSemesterlist.Clear();
            foreach (Dictionary<string, object> item in obj)
            {
                AcademicYearSemester model = new AcademicYearSemester(1);
                model.ID = Convert.ToInt32(item["ID"]);
                _AcademicYearSemesterlist.Add(model);
            }
            // Returns this controller, so a chained Update marks the rows listed here.
            return this;
        }
        public  void Save()
        {
            UpdateModelViewData();
            // With savetype None, No and Type are blanked to 0 and "" before the insert, which
            // creates a row for the program and year with no semester number yet.
            if (Common.MC.savetype == ManagerType.None)
            {
				_AcademicYearSemester.No = 0;
                _AcademicYearSemester.Type = "";
                this.tblAcademicYearSemesterInsert(_AcademicYearSemester);
            }
            else if (Common.MC.savetype == ManagerType.Type1)
            {
                // With Type1, the statement fills an existing No = 0 row for the program and year,
                // or inserts a new row if there is none.
                this.tblAcademicYearSemesterInsert2(_AcademicYearSemester);

            }
        }
        public  void Update()
        {
            // Unlike Save and Delete, Update does not call UpdateModelViewData, so it writes the
            // model as it was last copied.
            if (Common.MC.updatetype == ManagerType.None)
            {
                this.tblAcademicYearSemesterUpdate(_AcademicYearSemester);
            }
            else if (Common.MC.updatetype == ManagerType.Type3)
            {
                // Type3 marks every row now in the list as synced. For example, after SetList with
                // IDs 4 and 9 it appends two UPDATE statements.
                foreach (var item in _AcademicYearSemesterlist)
                {
                    this.tblAcademicYearSemesterUpdateSync(item);
                }
            }
        }
        public void Delete()
        {
            this.UpdateModelViewData();
            // None removes every row for the program and year, whatever its No and Type. Type1
            // removes only the row that also matches both of those.
            if (Common.MC.deletetype == ManagerType.None) this.tblAcademicYearSemesterDelete(_AcademicYearSemester);
            else if(Common.MC.deletetype == ManagerType.Type1) this.tblAcademicYearSemesterDelete2(_AcademicYearSemester);
        }

        private void tblAcademicYearSemesterInsert(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			paral.Add(new OdbcParameter("?", obj.ProgramCode));
			paral.Add(new OdbcParameter("?", obj.Year));
			paral.Add(new OdbcParameter("?", obj.No));
			paral.Add(new OdbcParameter("?", obj.Type));
			paral.Add(new OdbcParameter("?", obj.Status));
			paral.Add(new OdbcParameter("?", obj.Sync));
            // The statement is only appended here. ODBC binds ? placeholders by position, so the
            // Add order above must match the column list.
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)",
                para = paral,
            });
        }
        private void tblAcademicYearSemesterInsert2(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			// Twelve positional parameters: four for the SET, then ProgramCode and Year for the
			// WHERE, then all six values again for the fallback INSERT. Example: an earlier None
			// save left a row with No 0 for a program and year. This UPDATE sets that row's No and
			// Type, @@ROWCOUNT is 1, and the INSERT is skipped. A second semester for the same
			// pair finds no No = 0 row, so a new row is inserted.
			paral.Add(new OdbcParameter("?", obj.No));
			paral.Add(new OdbcParameter("?", obj.Type));
			paral.Add(new OdbcParameter("?", obj.Status));
			paral.Add(new OdbcParameter("?", obj.Sync));
			paral.Add(new OdbcParameter("?", obj.ProgramCode));
			paral.Add(new OdbcParameter("?", obj.Year));
			paral.Add(new OdbcParameter("?", obj.ProgramCode));
			paral.Add(new OdbcParameter("?", obj.Year));
			paral.Add(new OdbcParameter("?", obj.No));
			paral.Add(new OdbcParameter("?", obj.Type));
			paral.Add(new OdbcParameter("?", obj.Status));
			paral.Add(new OdbcParameter("?", obj.Sync));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET No=?, Type=?, Status=?, Sync=? WHERE ProgramCode  LIKE ? AND Year LIKE ? AND No = 0 IF @@ROWCOUNT = 0 INSERT INTO tblAcademicYearSemester(ProgramCode,Year,No,Type,Status,Sync) VALUES(?,?,?,?,?,?)",
                para = paral,
            });
        }
        private void tblAcademicYearSemesterUpdate(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			// ProgramCode is not in the SET list, so an update keeps the row's program. ID is
			// bound last, for the WHERE.
			paral.Add(new OdbcParameter("?", obj.Year));
			paral.Add(new OdbcParameter("?", obj.No));
			paral.Add(new OdbcParameter("?", obj.Type));
			paral.Add(new OdbcParameter("?", obj.Status));
			paral.Add(new OdbcParameter("?", obj.Sync));
			paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET Year=?, No=?, Type=?, Status=?, Sync=? WHERE ID LIKE ? ",
                para = paral,
            });
        }
        private void tblAcademicYearSemesterUpdateSync(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			// Sync is written as the literal '1', so only the ID is bound.
			paral.Add(new OdbcParameter("?", obj.ID));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "UPDATE tblAcademicYearSemester SET Sync='1' WHERE ID LIKE ? ",
                para = paral,
            });
        }
        private void tblAcademicYearSemesterDelete(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			paral.Add(new OdbcParameter("?", obj.ProgramCode));
			paral.Add(new OdbcParameter("?", obj.Year));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblAcademicYearSemester WHERE ProgramCode LIKE ? AND Year LIKE ? ",
                para = paral,
            });
        }
        private void tblAcademicYearSemesterDelete2(AcademicYearSemester obj)
        {
            List<OdbcParameter> paral = new List<OdbcParameter>();
			paral.Add(new OdbcParameter("?", obj.ProgramCode));
			paral.Add(new OdbcParameter("?", obj.Year));
			paral.Add(new OdbcParameter("?", obj.No));
			paral.Add(new OdbcParameter("?", obj.Type));
            CMD.datalist.Add(new SQLexecute.datalist()
            {
                sql = "DELETE FROM tblAcademicYearSemester WHERE ProgramCode LIKE ? AND Year LIKE ? AND No = ? AND Type LIKE ? ",
                para = paral,
            });
        }
    }
}
