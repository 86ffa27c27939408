/*
 * Edits transcript records and a student's additional exam records, and builds a printed
 * transcript from them. The form exposes every input as a property so that the two controllers can
 * read and write the form through the ITranscript and ITranscriptAdditional interfaces. Each write
 * runs in the same order: CMD.Cleardatalist, then a controller call, then CMD.Execute, and then a
 * grid reload. ID and objStudent are shared by both editing panels, so each handler sets them
 * before it calls its controller. Printing gathers lists from several controllers, fills three
 * tables in the shared MC.ds dataset and opens a modal frmReportViwer for each selected
 * transcript.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SolneNex.Common;
using SolneNex.Controller;
using SolneNex.Model;
using ExamMarksController = TeldaTix.Controller.ExamMarksController;

namespace SolneNex.View
{
    /// <summary>
    /// Form for entering transcripts and their additional exams, and for printing a selected
    /// transcript through the report viewer. It implements both view interfaces, with one
    /// controller for each.
    /// </summary>
    public class frmTranscript : UnivoForm, ITranscript, ITranscriptAdditional
    {
        /// <summary>
        /// Backing field for objStudent. It stays null until the picker raises studentselev or
        /// seladd loads a student, and LGAdditonal, Lc and cboSubjectCode_SelectedIndexChanged all
        /// dereference it.
        /// </summary>
        private StudentMaster _objStudent;
        /// <summary>
        /// Assigned only by SetController(TranscriptController). Every transcript handler calls
        /// through it, so the controller built in the constructor must call SetController back with
        /// itself.
        /// </summary>
        private TranscriptController _controller;
        /// <summary>
        /// Assigned only by SetController(TranscriptAdditionalController), and used by the
        /// additional-exam handlers and by printing.
        /// </summary>
        private TranscriptAdditionalController _controller2;
        /// <summary>
        /// The controls are created before either controller, so any property a controller reads
        /// during its construction already has a control behind it.
        /// </summary>
        public frmTranscript()
        {
            InitializeComponent();
            // The new controller is not kept here. The form holds it only if the controller passes
            // itself to SetController.
            new TranscriptController(this);
            new TranscriptAdditionalController(this);
            this.HeaderText = "Transcript";
            // Routes each student chosen in the picker into objStudent.
            ucStudent1.studentselev += ucStudent1_studentselev;
        }
        /// <summary>
        /// Starts at 0 until a grid row is picked.
        /// </summary>
        private int _ID;
        /// <summary>
        /// ID holds whichever record was picked last in either grid. The transcript grid on Update
        /// or Delete and the additional-exam grid on cell click or Delete write it.
        /// </summary>
        public int ID { get { return _ID; } set { _ID = value; } }

        /// <summary>
        /// The getter returns the stored field, not the picker's value, so a student chosen in the
        /// picker reaches it only through the studentselev handler.
        /// </summary>
        public StudentMaster objStudent
        {
            get
            {
                return _objStudent;
            }

            set
            {
                // Also pushes the student to the picker control so that both show the same record.
                ucStudent1.objStudent = value;
                _objStudent = value;
            }
        }

        /// <summary>
        /// Backs the "Held on" picker of an additional exam. It is not the transcript footer's
        /// date.
        /// </summary>
        public DateTime ExamDate
        {
            get
            {
               return dateTimeHeldOn.Value;
            }

            set
            {
               dateTimeHeldOn.Value=value;
            }
        }

        /// <summary>
        /// RefNo and CertificateNo are plain text and are printed as typed inside the
        /// additional-exam description.
        /// </summary>
        public string RefNo
        {
            get
            {
                return txtRefNo.Text;
            }

            set
            {
                txtRefNo.Text=value;
            }
        }

        public string CertificateNo
        {
            get
            {
                return txtCertificateNo.Text;
            }

            set
            {
                txtCertificateNo.Text = value;
            }
        }

        /// <summary>
        /// Backs the "Issued on" picker in the Exam group. It is not dateTimeIssue, which the
        /// IssueDate property uses for the transcript footer.
        /// </summary>
        public DateTime EngIssueDate
        {
            get
            {
                return dateTimeExamIssue.Value;
            }

            set
            {
                dateTimeExamIssue.Value = value;
            }
        }

        /// <summary>
        /// Printed as the Marks column of a category extra row and after Achieved in the
        /// description.
        /// </summary>
        public string Level
        {
            get
            {
                return txtLevel.Text;
            }

            set
            {
                txtLevel.Text = value;
            }
        }

        /// <summary>
        /// An empty Grade removes the "Pass at Grade" wording from the category extra row and from
        /// the description, but not from the subject title that an additional exam replaces.
        /// </summary>
        public string Grade
        {
            get
            {
                return txtGrade.Text;
            }

            set
            {
                txtGrade.Text = value;
            }
        }

        /// <summary>
        /// Kept and printed as text. It is never parsed as a number.
        /// </summary>
        public string Score
        {
            get
            {
                return txtScore.Text;
            }

            set
            {
                txtScore.Text = value;
            }
        }

        /// <summary>
        /// Printed on the transcript as dd.MM.yyyy.
        /// </summary>
        public DateTime ConferredDate
        {
            get
            {
                return dateTimeConferred.Value;
            }

            set
            {
                dateTimeConferred.Value = value;
            }
        }

        /// <summary>
        /// Printed as the transcript's date of issue in dd.MM.yyyy form.
        /// </summary>
        public DateTime IssueDate
        {
            get
            {
                return dateTimeIssue.Value;
            }

            set
            {
                dateTimeIssue.Value = value;
            }
        }

        /// <summary>
        /// The picker shows only hours and minutes, and the report prints this value in the same
        /// hh:mm tt form.
        /// </summary>
        public DateTime IssueTime
        {
            get
            {
                return dateTimeCreatedTime.Value;
            }

            set
            {
                dateTimeCreatedTime.Value = value;
            }
        }

        /// <summary>
        /// An unchecked box reads as an empty string. The setter checks the box only when the
        /// stored value equals the checkbox text exactly, so changing a caption stops older records
        /// from matching. chkq3's text ends in a line break, and the stored value must carry it
        /// too.
        /// </summary>
        public string Qualification1
        {
            get
            {
                // Returns the full caption text, which becomes the stored qualification.
                return chkq1.Checked?chkq1.Text:"";
            }

            set
            {
                // The comparison with == is exact and case-sensitive, so a null or trimmed value
                // clears the box.
                if (chkq1.Text == value) chkq1.Checked = true;
                else chkq1.Checked = false;
            }
        }

        /// <summary>
        /// Follows the same exact-text rule as Qualification1.
        /// </summary>
        public string Qualification2
        {
            get
            {
                return chkq2.Checked ? chkq2.Text : "";
            }

            set
            {
                if (chkq2.Text == value) chkq2.Checked = true;
                else chkq2.Checked = false;
            }
        }

        /// <summary>
        /// Follows the same rule. The caption's trailing line break is part of the stored value.
        /// </summary>
        public string Qualification3
        {
            get
            {
                return chkq3.Checked ? chkq3.Text : "";
            }

            set
            {
                if (chkq3.Text == value) chkq3.Checked = true;
                else chkq3.Checked = false;
            }
        }

        /// <summary>
        /// Follows the same rule. chkq4 sits on the panel itself, outside the "Qualification
        /// Obtained" group.
        /// </summary>
        public string Qualification4
        {
            get
            {
                return chkq4.Checked ? chkq4.Text : "";
            }

            set
            {
                if (chkq4.Text == value) chkq4.Checked = true;
                else chkq4.Checked = false;
            }
        }

        /// <summary>
        /// The getter falls back to rdoFail when no other button is checked. The setter checks
        /// rdoFail for any text that matches no button, so an unknown stored result reads back as
        /// Fail. Stored values must match the button texts exactly, including the trailing line
        /// break in rdoBeneProbatus's text.
        /// </summary>
        public string FinalResult
        {
            get
            {
                // On a fresh form no button is checked, so saving without a choice stores the Fail
                // text.
                if (rdoProbatus.Checked) return rdoProbatus.Text;
                else if (rdoBeneProbatus.Checked) return rdoBeneProbatus.Text;
                else if (rdoCumLaude.Checked) return rdoCumLaude.Text;
                else if (rdoMagnaCumLaude.Checked) return rdoMagnaCumLaude.Text;
                else if (rdoSummardoCumLaude.Checked) return rdoSummardoCumLaude.Text;
                else return rdoFail.Text;
            }

            set
            {
                // An exact, case-sensitive match is needed. A value with the line break trimmed
                // off does not match rdoBeneProbatus and ends up on rdoFail.
                if (rdoProbatus.Text == value) rdoProbatus.Checked = true;
                else if (rdoBeneProbatus.Text == value) rdoBeneProbatus.Checked = true;
                else if (rdoCumLaude.Text == value) rdoCumLaude.Checked = true;
                else if (rdoMagnaCumLaude.Text == value) rdoMagnaCumLaude.Checked = true;
                else if (rdoSummardoCumLaude.Text == value) rdoSummardoCumLaude.Checked = true;
                else rdoFail.Checked = true;
            }
        }

        /// <summary>
        /// The combo accepts typed text. Lc fills its list with the distinct ExamName values
        /// already stored.
        /// </summary>
        public string ExamName
        {
            get
            {
                return cboExamName.Text;
            }

            set
            {
                cboExamName.Text = value;
            }
        }

        /// <summary>
        /// Typed text is allowed, and Lc lists the distinct HeldAt values already stored.
        /// </summary>
        public string HeldAt
        {
            get
            {
                return cboHeldAt.Text;
            }

            set
            {
                cboHeldAt.Text = value;
            }
        }

        /// <summary>
        /// Lc fills the list with subject codes assigned in the student's academic year. Picking an
        /// item fires cboSubjectCode_SelectedIndexChanged, which fills Semester and Category.
        /// </summary>
        public string SubjectCode
        {
            get
            {
                return cboSubjectCode.Text;
            }

            set
            {
                cboSubjectCode.Text = value;
            }
        }

        /// <summary>
        /// Free text. It is normally filled from the subject assignment when a subject code is
        /// picked, and is printed as the extra row's semester.
        /// </summary>
        public string Semester
        {
            get
            {
                return txtSemester.Text;
            }

            set
            {
                txtSemester.Text = value;
            }
        }

        /// <summary>
        /// Printed in the description right before Level.
        /// </summary>
        public string Achieved
        {
            get
            {
                return txtAchieved.Text;
            }

            set
            {
                txtAchieved.Text = value;
            }
        }

        /// <summary>
        /// At print time an additional exam whose Category matches a section's category is added as
        /// an extra row in the transcript body.
        /// </summary>
        public string Category
        {
            get
            {
                return cboCategory.Text;
            }

            set
            {
                cboCategory.Text = value;
            }
        }

        /// <summary>
        /// Overload resolution on the controller type decides which field is set.
        /// </summary>
        public void SetController(TranscriptController transcriptController)
        {
            _controller = transcriptController;
        }
        /// <summary>
        /// Sets the controller used for the additional-exam panel and for GetListByRegNo during
        /// printing.
        /// </summary>
        public void SetController(TranscriptAdditionalController transcriptAdditionalController)
        {
            _controller2 = transcriptAdditionalController;
        }
        /// <summary>
        /// Takes the picker's student, which through the objStudent setter is also written back to
        /// the picker.
        /// </summary>
        private void ucStudent1_studentselev(StudentMaster pro)
        {
            objStudent = pro;
        }

        #region Methods
        /// <summary>
        /// Reloads only the transcript grid. It runs on Load and after each transcript save, update
        /// and delete.
        /// </summary>
        public void LoadCom()
        {
            LG();
        }
        /// <summary>
        /// Loads every column of tblTranscript. The handlers read the "ID" and "RegNo" cells by
        /// name, so the table must keep those columns.
        /// </summary>
        private void LG()
        {
            CMD.fg.FillGrid("SELECT * FROM tblTranscript", dataGrid_Degree);
        }
        /// <summary>
        /// objStudent must be set first. seladd sets it from the selected transcript row.
        /// </summary>
        private void LGAdditonal()
        {
            // The RegNo literal is escaped by SqlText. A null objStudent throws here before any
            // query runs.
            CMD.fg.FillGrid("SELECT * FROM tblTranscriptAdditional WHERE RegNo LIKE '" + SqlText(objStudent.RegNo) + "'", dataGridView1);
        }
        private void Lc()
        {
            // Only the subject codes are limited to the student's academic year. The other three
            // lists are read across all records, and DISTINCT drops repeated values.
            CMD.Lc.Lcbo("SELECT DISTINCT SubjectCode FROM tblSubjectAssign WHERE AcademicYear LIKE '" + SqlText(objStudent.AcademicYear) + "'", cboSubjectCode);
            CMD.Lc.Lcbo("SELECT DISTINCT Category FROM tblSubjectSetup", cboCategory);
            CMD.Lc.Lcbo("SELECT DISTINCT ExamName FROM tblTranscriptAdditional", cboExamName);
            CMD.Lc.Lcbo("SELECT DISTINCT HeldAt FROM tblTranscriptAdditional", cboHeldAt);
        }
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null value
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            // Example: O'Brien becomes O''Brien, which the SQL literal reads back as O'Brien.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion
        /// <summary>
        /// Fills the transcript grid as soon as the form opens.
        /// </summary>
        private void frmTranscript_Load(object sender, EventArgs e)
        {
            LoadCom();
        }

        /// <summary>
        /// The button text is the mode flag: "Save" inserts and any other text updates.
        /// Cleardatalist runs before the controller call and Execute after it, and the grid reloads
        /// only once the write is done.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The two branches differ only in the controller method and the message shown.
            if (btnSave.Text == "Save")
            {
                CMD.Cleardatalist();
                _controller.Save();
                CMD.Execute();
                CMM.UMessageBox("New Transcript Created");
                // Reloads the grid so that a new or changed row appears at once.
                LoadCom();
            }
            else
            {
                CMD.Cleardatalist();
                _controller.Update();
                CMD.Execute();
                CMM.UMessageBox("Transcript Updated");
                LoadCom();
            }
        }

        /// <summary>
        /// Opens the transcript panel in insert mode. The fields are not cleared, so values from a
        /// transcript loaded earlier remain in them.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            univoPanel1.Show();
            univoPanel1.SubText = "New Transcript";
            // Sets the mode that btnSave_Click reads.
            btnSave.Text = "Save";
          
            // Re-enables the picker that btnUpdate_Click disabled.
            ucStudent1.Enabled = true;
        }

        /// <summary>
        /// If several rows are selected, each is loaded in turn and the last one stays in the form.
        /// The student picker is disabled so the update keeps the transcript's student.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // The grid uses full-row selection, so SelectedRows holds whole rows. With none
            // selected, the panel does not open.
            foreach (DataGridViewRow dgv in dataGrid_Degree.SelectedRows)
            {
                // Reading a null ID cell throws at ToString, before Convert runs.
                ID = Convert.ToInt32(dgv.Cells["ID"].Value.ToString());
                // ID is set before UpdateView, so the controller sees this row's ID.
                _controller.UpdateView();
                univoPanel1.Show();
                univoPanel1.SubText = "Update Transcript";
                btnSave.Text = "Update";
                ucStudent1.Enabled = false;
            }
        }

        /// <summary>
        /// ID is set for each selected row, so when the loop ends ID and the form hold the last
        /// one.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgv in dataGrid_Degree.SelectedRows)
            {
                ID = Convert.ToInt32(dgv.Cells["ID"].Value.ToString());
                _controller.UpdateView();
            }
            // Delete runs once, after the loop. With no row selected it still runs, using whatever
            // ID was set before.
            CMD.Cleardatalist();
            _controller.Delete();
            CMD.Execute();
            CMM.UMessageBox("Transcript Deleted");
            LoadCom();
        }

        /// <summary>
        /// Each selected row produces a separate report, and the whole build below repeats for each
        /// row.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgv in dataGrid_Degree.SelectedRows)
            {
                // The student's RegNo, AcademicYear and ProgarmCode drive every lookup that
                // follows. An unknown RegNo gives a null model, and the next line then throws.
                StudentMaster model = StudentMasterController.Instance.GetModelByRegNo(dgv.Cells["RegNo"].Value.ToString());
                // The merging logic below depends on this order: a subject's attempts must be
                // adjacent, and subjects of one category must be contiguous, or a section is
                // closed and reopened.
                List<ExamMarks> mark = ExamMarksController.Instance.GetListByRegNoOBSub(model.RegNo);
                // Category setups supply each section's Order, which sets the row's SectionOrder
                // and the footer slot.
                List<SubjectCategorySetup> subcate = SubjectCategorySetupController.Instance.GetListAll();
                List<SubjectSetup> sub = SubjectSetupController.Instance.GetListAll();
                // Subject assignments for the student's year decide which marks are printed and
                // supply their semester text.
                List<SubjectAssign> subAssign = SubjectAssignController.Instance.GetListByAcademicYear(model.AcademicYear);
                // Exam setups for the year supply each attempt's Type and Semester. Every numeric
                // attempt mark of a repeated subject needs its ExamCode in this list.
                List<ExamSetupBody> exam = ExamSetupBodyController.Instance.GetListByYear(model.AcademicYear);
                // One summary per closed section, in the order in which the sections close.
                List<TranscriptSummary> trsum = new List<TranscriptSummary>();
                // The transcript record supplies the protocol number, dates, final result and
                // qualifications for the header row.
                Model.Transcript trans = _controller.GetModelByID(dgv.Cells["ID"].Value.ToString());
                // This list is changed below. An exam used as a subject title is removed, so it
                // cannot also print as a category extra row.
                List<TranscriptAdditional> transadd = _controller2.GetListByRegNo(dgv.Cells["RegNo"].Value.ToString());
                // Used only to add a book name to subject titles.
                List<SubjectBooksSetup> subBook =
                            SubjectBooksSetupController.Instance.GetListProAcaTrans(model.ProgarmCode, model.AcademicYear);
                // The report tables live in the shared MC.ds dataset, so each one is cleared
                // before its rows are rebuilt. Each selected transcript row is printed in turn,
                // each in its own modal viewer.
                MC.ds.Tables["rptTranscriptBody"].Clear();
                // Holds the category of the open section, and stays empty until the first printed
                // subject.
                string cate = "";
                // Per-section sums. gradesum and gradetot count only marks that parse as whole
                // numbers, while ectssum adds every printed subject.
                int gradesum = 0, ectssum = 0;
                // semesterfirst holds the start of a repeated subject's semester range, and
                // semesterarrear holds the semester of the latest attempt that parsed.
                string semesterfirst = "", semesterarrear = "";
                // gradeobtained is 1 while no attempts are pending. Otherwise it counts the
                // attempts folded into testsub so far. testsub is the first attempt's ExamMarks
                // object, and its Marks field is overwritten with the running sum, which also
                // changes that entry in mark.
                int gradeobtained = 1, gradetot = 0, gradenum = 0, gradeval = 0;
                // Collects one sentence per additional exam, and is added to the header's
                // description.
                string addgrades = "";
                // Refers to the first attempt of the subject being merged, or null when no merge
                // is open.
                ExamMarks testsub = null;
                // The description paragraph is built from every additional exam before the mark
                // loop runs, so later removals from transadd do not affect it. The grade clause is
                // dropped when Grade is empty.
                foreach (TranscriptAdditional trn in transadd)
                {
                    // Example: ExamName X, HeldAt Y, Achieved Z, Level B2, Grade A and Score 90
                    // give "X was held at the Y on … and the student achieved Z B2 with a Pass at
                    // Grade A and an Overall Score 90. ".
                    addgrades +=
                        trn.ExamName + " was held at the " + trn.HeldAt + " on " + trn.ExamHeldOn.ToString("dd.MM.yyyy") + " (Ref. no. " + trn.RefNo
                        + "; Certificate no. " + trn.CertificateNo
                        + "; Issued on " + trn.IssueDate.ToString("dd.MM.yyyy") + ") and the student achieved " + trn.Achieved +
                        " " + trn.Level + " with " + (trn.Grade != "" ? "a Pass at Grade " + trn.Grade : "") + " and an Overall Score " + trn.Score + ". ";
                }

                // Walks the marks in list order. One pass builds body rows, section totals and
                // trsum together.
                foreach (ExamMarks item in mark)
                {
                    // This increment comes before any continue, so gradenum stays aligned with the
                    // next mark's position even when a subject is skipped.
                    gradenum++;
                    // subBook1 can be null, and then no book name is added.
                    SubjectSetup sub1 = sub.Find(x => x.SubjectCode == item.SubjectCode);
                    SubjectBooksSetup subBook1 = subBook.Find(x => x.SubjectCode == item.SubjectCode);
                    // A mark with no SubjectSetup entry adds no row and never opens or closes a
                    // section. If it is the final mark, the closing step further down does not
                    // run.
                    if (sub1 == null) continue;
                    // A new category first closes the previous section, unless this is the first
                    // section.
                    if (cate == "" || cate != sub1.Category)
                    {
                        if (cate != "")
                        {
                            int line = 1;
                            if (transadd.Count > 0)
                            {
                                List<TranscriptAdditional> transad = transadd.FindAll(x => x.Category == sub1.Category);
                                foreach (TranscriptAdditional item2 in transad)
                                {
                                    // Extra rows use the same columns as subject rows so that the
                                    // report can list them together.
                                    DataRow rwx = MC.ds.Tables["rptTranscriptBody"].NewRow();
                                    rwx["SubjectCode"] = item2.SubjectCode;
                                    // Example: Grade B and Score 80 give "Exam : Pass at Grade B -
                                    // Overall Score 80". An empty grade gives "Exam :  Overall
                                    // Score 80".
                                    rwx["Subject"] = item2.ExamName + " : " + (item2.Grade != "" ? "Pass at Grade " + item2.Grade + " -" : "") + " Overall Score " + item2.Score;
                                    rwx["Semester"] = item2.Semester;
                                    // Extra rows carry 0 ECTS and are never added to ectssum or
                                    // gradesum, so they leave the section totals unchanged.
                                    rwx["ECTS"] = 0;
                                    // The Marks column shows the exam's Level rather than a
                                    // number.
                                    rwx["Marks"] = item2.Level;
                                    rwx["Section"] = sub1.Category;
                                    // Blank text, while subject rows carry the category's Order.
                                    rwx["SectionOrder"] = "";
                                    rwx["TotECTS"] = "";
                                    rwx["AvMarks"] = 0;
                                    MC.ds.Tables["rptTranscriptBody"].Rows.Add(rwx);
                                    line++;
                                }
                            }
                            // The section average rounds away from zero. Example: gradesum 155
                            // over gradetot 2 gives 77.5, stored as 78. Only marks that parse as
                            // whole numbers enter gradesum and gradetot; with none, it is 0.
                            trsum.Add(new TranscriptSummary()
                            {
                                Section = cate,
                                Average = (gradetot == 0 ? 0 : (int)Math.Round((double)gradesum / (double)gradetot, MidpointRounding.AwayFromZero)),
                                ECTS = ectssum
                            });
                            // Section totals go on the section's last subject row, which is found
                            // by counting back past the extra rows.
                            MC.ds.Tables["rptTranscriptBody"].Rows[MC.ds.Tables["rptTranscriptBody"].Rows.Count - line]["TotECTS"] = ectssum;
                            MC.ds.Tables["rptTranscriptBody"].Rows[MC.ds.Tables["rptTranscriptBody"].Rows.Count - line]["AvMarks"] =
                                (gradetot == 0 ? 0 : Math.Round((double)gradesum / (double)gradetot, MidpointRounding.AwayFromZero));
                            // Resets the sums so that the next section starts from zero.
                            gradetot = 0;
                            gradesum = 0;
                            ectssum = 0;
                        }
                        // Opens the new section. Later marks compare against this category.
                        cate = sub1.Category;
                    }
                    // Searched after earlier removals, so each additional exam replaces at most
                    // one subject title.
                    TranscriptAdditional addit = transadd.Find(x => x.SubjectCode == sub1.SubjectCode);
                    // Must find a setup for the category, because its Order is read when the row
                    // is built.
                    SubjectCategorySetup subsetup = subcate.Find(x => x.Category == sub1.Category);
                    // Looked up by the mark's subject code. The row's semester text comes from
                    // here.
                    SubjectAssign subassign1 = subAssign.Find(x => x.SubjectCode == item.SubjectCode);
                    // Subjects not assigned in the student's academic year are skipped after the
                    // category check, so they add nothing to the section totals.
                    if (subassign1 == null)
                    {
                        continue;
                    }
                    // gradenum was incremented at the top of the loop, so mark[gradenum] is the
                    // next mark. Consecutive marks with the same SubjectCode are treated as
                    // attempts at one subject and merged into one transcript row, so the list must
                    // keep a subject's attempts adjacent.
                    if (gradenum < mark.Count)
                        if (mark[gradenum].SubjectCode == item.SubjectCode)
                        {
                            // A middle attempt adds its mark to the running sum. A mark that does
                            // not parse adds nothing and is not counted in gradeobtained.
                            if (gradeobtained > 1)
                            {
                                // gra is the running sum kept in testsub.Marks.
                                double gra;
                                double.TryParse(testsub.Marks, out gra);
                                double gra1 = 0;
                                // Only a parsed mark changes the count and the semester range,
                                // while the sum below still adds gra1, which is 0 when parsing
                                // fails.
                                if (double.TryParse(item.Marks, out gra1))
                                {
                                    gradeobtained++;
                                    // exam1 must exist, or reading Type throws.
                                    ExamSetupBody exam1 = exam.Find(x => x.ExamCode == item.ExamCode);
                                    if (exam1.Type == ExamType.Repeat)
                                    {
                                        double subtr = 0;
                                        double.TryParse(mark[gradenum - 1].Marks, out subtr);
                                        testsub.Marks = (gra - subtr).ToString();
                                    }
                                    // The range end moves to this attempt's semester.
                                    semesterarrear = exam1.Semester;
                                }
                                // Example: attempts 40, 50 and 60. The first sets testsub to 40,
                                // the middle one makes the sum 90 and the count 3, and the last
                                // makes 150 / 3 = 50.
                                testsub.Marks = (gra + gra1).ToString();
                            }
                            else
                            {
                                // For the first of several attempts, the semester range starts
                                // from the number before '-' in the first assignment's semester
                                // text, so that text must contain '-'. Example: "2 - Sem" gives
                                // "2".
                                List<SubjectAssign> subassign2 = subAssign.FindAll(x => x.SubjectCode == item.SubjectCode);
                                // Only the first assignment found for the subject is used.
                                semesterfirst = subassign2[0].Semester.Substring(0, subassign2[0].Semester.IndexOf('-')).Trim();
                                // Keeps a reference, so later sums are written into this ExamMarks
                                // object inside mark.
                                testsub = item;
                                // gradeobtained becomes 2, so the next attempt takes a merge
                                // branch.
                                gradeobtained++;
                            }
                            // Non-final attempts produce no row.
                            continue;
                        }
                        else
                        {
                            // For the last attempt of a repeated subject, the sum of all attempts
                            // is divided by gradeobtained and rounded away from zero. Example: 45
                            // then 70 gives 115 / 2 = 57.5, printed as 58. A last mark that does
                            // not parse adds 0 but still counts in the divisor, and the range then
                            // keeps the previous exam's semester.
                            if (gradeobtained > 1)
                            {
                                double gra = 0;
                                double gra1 = 0;
                                // Category setup of the merged subject, whose Order goes into
                                // SectionOrder.
                                SubjectCategorySetup subsetup1 = subcate.Find(x => x.Category == sub1.Category);
                                // The row's title, ECTS and Section come from the first attempt's
                                // subject, which shares this subject code.
                                SubjectSetup testsub1 = sub.Find(x => x.SubjectCode == testsub.SubjectCode);
                                double.TryParse(testsub.Marks, out gra);
                                if (double.TryParse(item.Marks, out gra1))
                                {
                                    ExamSetupBody exam1 = exam.Find(x => x.ExamCode == item.ExamCode);
                                    semesterarrear = exam1.Semester;
                                }
                                // Adds the last attempt, so the sum covers every attempt before it
                                // is divided.
                                testsub.Marks = (gra + gra1).ToString();
                                gra = 0;
                                if (double.TryParse(testsub.Marks, out gra))
                                    testsub.Marks = Math.Round(gra / gradeobtained, MidpointRounding.AwayFromZero).ToString();
                                // Joins the first attempt's semester with the last exam's
                                // semester. Example: first "1" and exam semester "4-Semester" give
                                // "1 - 4 Semesters". The exam semester must contain '-'.
                                semesterfirst = semesterfirst + " - " + semesterarrear.Substring(0, semesterarrear.IndexOf('-')).Trim() + " "
                                    + semesterarrear.Substring(semesterarrear.IndexOf('-') + 1, semesterarrear.Length - (semesterarrear.IndexOf('-') + 1)) + "s";
                                // One row stands for all attempts at the subject.
                                DataRow rw = MC.ds.Tables["rptTranscriptBody"].NewRow();
                                rw["SubjectCode"] = testsub.SubjectCode;
                                // Example: Subject "Logic" and book "Organon" print as "Logic -
                                // Organon".
                                rw["Subject"] = testsub1.Subject + (subBook1 != null ? " - " + subBook1.BookName : "");
                                rw["Semester"] = semesterfirst;
                                // The subject's ECTS are shown once, however many attempts there
                                // were.
                                rw["ECTS"] = testsub1.ECTS;
                                rw["Marks"] = testsub.Marks;
                                rw["Section"] = testsub1.Category;
                                // Puts the merged row in its section's order for the report.
                                rw["SectionOrder"] = subsetup1.Order;
                                rw["TotECTS"] = "";
                                rw["AvMarks"] = "";
                                MC.ds.Tables["rptTranscriptBody"].Rows.Add(rw);
                                // Only the averaged mark of a repeated subject enters the section
                                // average, and its ECTS are added once. Clearing testsub and
                                // resetting gradeobtained to 1 ends the group.
                                if (int.TryParse(testsub.Marks, out gradeval)) { gradesum += gradeval; gradetot++; }
                                ectssum += testsub1.ECTS;
                                // Clearing testsub ends the group, so the next subject starts a
                                // new merge.
                                testsub = null;
                                gradeobtained = 1;
                                continue;
                            }
                        }

                    // An additional exam tied to this subject code replaces the subject title on
                    // the printout. It is then removed from transadd, so it cannot be matched
                    // again as a category extra row. The title is changed on the SubjectSetup
                    // object taken from sub.
                    if (addit != null)
                    {
                        // Example: ExamName E, Grade B and Score 80 give "E : Pass at Grade B -
                        // Overall Score 80". Because it changes the object held in sub, later
                        // marks with this code also show the new title.
                        sub1.Subject = addit.ExamName + " : Pass at Grade " + addit.Grade + " - Overall Score " + addit.Score;
                        transadd.Remove(addit);
                    }
                    // Built before the last-mark check so that the totals can be written onto it
                    // before it is added.
                    DataRow rw1 = MC.ds.Tables["rptTranscriptBody"].NewRow();
                    // A non-empty RefSubjectCode is printed in place of the mark's own code.
                    rw1["SubjectCode"] = sub1.RefSubjectCode == "" ? item.SubjectCode : sub1.RefSubjectCode;
                    rw1["Subject"] = sub1.Subject;
                    // The semester comes from the assignment as stored, and is replaced below only
                    // when the final mark closes a merge.
                    rw1["Semester"] = subassign1.Semester;
                    rw1["ECTS"] = sub1.ECTS;
                    // The raw mark text is printed, even when it is not a number.
                    rw1["Marks"] = item.Marks;
                    rw1["Section"] = sub1.Category;
                    rw1["SectionOrder"] = subsetup.Order;
                    rw1["TotECTS"] = "";
                    rw1["AvMarks"] = "";
                    // gradeobtained is above 1 here only when the final mark closes a repeated
                    // subject. Its raw mark is left out so that only the combined mark is counted
                    // below.
                    if (gradeobtained == 1)
                    {
                        // A mark that is not a whole number is printed but kept out of the
                        // average. Example: "75.5" or "AB" adds nothing.
                        if (int.TryParse(item.Marks, out gradeval)) { gradesum += gradeval; gradetot++; }

                    }
                    // ECTS count even when the mark is not a number.
                    ectssum += sub1.ECTS;
                    // The final mark closes the last section here, because the category-change
                    // branch above only runs when a later subject starts a new category. If
                    // attempts are still pending, this row is rewritten with the combined mark and
                    // semester range.
                    if (mark[mark.Count - 1].Equals(item))
                    {
                        // Repeats the final-attempt merge for when the list ends inside a repeated
                        // subject.
                        if (gradeobtained > 1)
                        {
                            double gra = 0;
                            double gra1 = 0;
                            double.TryParse(testsub.Marks, out gra);
                            if (double.TryParse(item.Marks, out gra1))
                            {
                                ExamSetupBody exam1 = exam.Find(x => x.ExamCode == item.ExamCode);
                                semesterarrear = exam1.Semester;
                            }
                            // Adds the last attempt's mark to the running sum, as the non-final
                            // close does.
                            testsub.Marks = (gra + gra1).ToString();
                            gra = 0;
                            if (double.TryParse(testsub.Marks, out gra))
                                testsub.Marks = Math.Round(gra / gradeobtained, MidpointRounding.AwayFromZero).ToString();
                            semesterfirst = semesterfirst + " - " + semesterarrear.Substring(0, semesterarrear.IndexOf('-')).Trim() + " "
                                + semesterarrear.Substring(semesterarrear.IndexOf('-') + 1, semesterarrear.Length - (semesterarrear.IndexOf('-') + 1)) + "s";
                            // The row keeps the plain-subject title and code but shows the merged
                            // semester range.
                            rw1["Semester"] = semesterfirst;
                            rw1["Marks"] = testsub.Marks;
                            if (int.TryParse(testsub.Marks, out gradeval)) { gradesum += gradeval; gradetot++; }
                        }
                        // Closes the last section. It does not run when the final mark was skipped
                        // by an earlier continue.
                        trsum.Add(new TranscriptSummary()
                        {
                            Section = cate,
                            Average = (gradesum == 0 ? 0 : (int)Math.Round((double)gradesum / (double)gradetot, MidpointRounding.AwayFromZero)),
                            ECTS = ectssum
                        });
                        // Written directly because rw1 is the last row, with no extra rows after
                        // it.
                        rw1["TotECTS"] = ectssum;
                        // Example: gradesum 231 over gradetot 3 gives 77.
                        rw1["AvMarks"] = (gradetot == 0 ? 0 : Math.Round((((double)(gradesum == 0 ? 0 : gradesum)) / (double)gradetot), MidpointRounding.AwayFromZero));
                        gradetot = 0;
                        gradesum = 0;
                        ectssum = 0;
                        // Keeps cate in step with the closed section.
                        cate = sub1.Category;
                    }
                    // Added after the totals are set, so the last section's totals ride on this
                    // row.
                    MC.ds.Tables["rptTranscriptBody"].Rows.Add(rw1);

                }

                // Cleared here because the table persists in MC.ds between prints.
                MC.ds.Tables["rptTranscriptFooter"].Clear();
                // Running totals written into every footer row.
                int endsum = 0, ectstot = 0;
                int LastGrade = 0;
                // One slot per section summary, indexed by category Order.
                List<TranscriptSummary> lstFooter = new List<TranscriptSummary>();
                // Pre-filled so that indexed assignment works when the sections closed in a
                // different order.
                for (int i = 0; i < trsum.Count; i++)
                {
                    lstFooter.Add(new TranscriptSummary());
                }
                // Each section is placed at the slot given by its category Order. An Order outside
                // 1 to trsum.Count throws, and so does a section with no SubjectCategorySetup
                // entry. If two sections share an Order, the later one overwrites the earlier, and
                // the unused slot prints as a default summary.
                foreach (TranscriptSummary item in trsum)
                {
                    // Finds the setup whose Order places this section.
                    SubjectCategorySetup sc = subcate.Find(x => x.Category == item.Section);
                    lstFooter[sc.Order - 1] = item;
                }
                // Rows follow category Order, not the order in which sections closed.
                foreach (TranscriptSummary item in lstFooter)
                {
                    DataRow rw = MC.ds.Tables["rptTranscriptFooter"].NewRow();
                    rw["Section"] = item.Section;
                    rw["Average"] = item.Average;
                    rw["ECTS"] = item.ECTS;
                    // Example: averages 70, 80 and 85 give AverageTot values of 70, 150 and 235.
                    endsum += item.Average;
                    ectstot += item.ECTS;
                    // The running sum is stored per row, like ECTSTot.
                    rw["AverageTot"] = endsum;
                    rw["ECTSTot"] = ectstot;
                    // LastGrade divides the running sum by the total number of sections, so only
                    // the last footer row holds the overall mean. Example: averages 70, 80 and 85
                    // give 235 / 3 = 78.3, shown as 78. The first row shows 70 / 3, rounded to 23.
                    LastGrade = (int)Math.Round((double)endsum / (double)trsum.Count, MidpointRounding.AwayFromZero);
                    rw["LastGrade"] = LastGrade;
                    MC.ds.Tables["rptTranscriptFooter"].Rows.Add(rw);
                }

                // The header table holds exactly one row per print.
                MC.ds.Tables["rptTranscript"].Clear();
                DataRow row = MC.ds.Tables["rptTranscript"].NewRow();
                // Example: ProtocolNo 12 prints as "Prot.No.12".
                row["ProtocolNo"] = "Prot.No." + trans.ProtocolNo;
                // Resolves the programme name from the student's code. An unknown code gives null
                // and throws.
                row["Course"] = ProgramSetupController.Instance.GetModelByCode(model.ProgarmCode).Name;
                row["RegNo"] = model.RegNo;
                row["AcademicYear"] = model.AcademicYear;
                // The first name and surname are joined with one space.
                row["Name"] = model.Name + " " + model.SureName;
                // The date of birth uses the same dd.MM.yyyy form as the other dates.
                row["DOB"] = model.DOB.ToString("dd.MM.yyyy");
                row["DateConferred"] = trans.ConferredDate.ToString("dd.MM.yyyy");
                row["DateofIssue"] = trans.IssueDate.ToString("dd.MM.yyyy");
                // The 12-hour clock with AM or PM, as the issue time picker shows it.
                row["Time"] = trans.IssueTime.ToString("hh:mm tt");
                // Left blank. The result is shown through Summary instead.
                row["FinalGrade"] = "";
                // The result is compared with the literal "Fail", which matches rdoFail's text.
                // Any other stored result prints as a successful completion, with the result
                // wrapped in <b>.
                if (trans.FinalResult != "Fail")
                    row["Summary"] = "OVERALL SUMMARY: Successful Completion with <b>" + trans.FinalResult + "</b>";
                else
                    row["Summary"] = "OVERALL SUMMARY: <b>" + trans.FinalResult + "</b>";
                // Qualifications are built as a <ul> list, and blank ones get no <li>.
                row["Qulification"] += "<ul>";
                // Example: with only Qualification1 set, the field holds "<ul><li>…</li></ul>". A
                // blank or whitespace-only value adds nothing.
                if (trans.Qualification1.Trim() != "") row["Qulification"] += "<li>" + trans.Qualification1 + "</li>";
                if (trans.Qualification2.Trim() != "") row["Qulification"] += "<li>" + trans.Qualification2 + "</li>";
                if (trans.Qualification3.Trim() != "") row["Qulification"] += "<li>" + trans.Qualification3 + "</li>";
                if (trans.Qualification4.Trim() != "") row["Qulification"] += "<li>" + trans.Qualification4 + "</li>";
                row["Qulification"] += "</ul>";
                // The additional-exam sentences are placed between the section list and the
                // closing notice.
                row["Des"] =
                    "This transcript sets out the studies undertaken by the above-named during the academic sessions " + model.AcademicYear +
                    ". The programme/s of study followed, examination results and credit system (ECTS: European Credit Transfer and Accumulation System) are detailed below. " +
                    "An overall summary appears at the end of each section: Prerequisites, Obligatory Fundamental Subjects, Obligatory Complementary Subjects and Optional Subjects. " +
                    addgrades+
                    " This transcript is printed in black ink with the official faculty stamp in red. It is not valid unless in this format.";
                MC.ds.Tables["rptTranscript"].Rows.Add(row);
                // A new viewer for each report, so nothing from the previous print's viewer
                // carries over.
                MC.rw = new frmReportViwer();
                // Passes the header, body and footer tables that were just filled.
                MC.rw.ShowReport(MC.ds.Tables["rptTranscript"], "rptTranscript", MC.ds.Tables["rptTranscriptBody"]
                    , MC.ds.Tables["rptTranscriptFooter"]);
                // ShowDialog blocks until the viewer closes, so the next selected row cannot
                // rebuild the shared tables while this report is shown.
                MC.rw.ShowDialog();
            }
        }

        /// <summary>
        /// The 11, 12 and 13 checks must come before the 1, 2 and 3 checks so that 11 reads "11th",
        /// not "11st". The input must contain '-': the part before it is the number and the rest is
        /// appended. Example: "21-Semester" gives "21&lt;sup&gt;st&lt;/sup&gt; Semester".
        /// </summary>
        private static String GetOrdinalSuffix(String number)
        {
            // Throws if the text has no '-', because Substring then receives -1.
            int index = number.IndexOf('-');
            string semester = number.Substring(0, index);
            // Leading zeros disappear in the printed number. Example: "03-Semester" gives
            // "3<sup>rd</sup> Semester".
            int semester1 = Convert.ToInt16(semester.TrimEnd(' '));
            // Keeps everything after '-', including any spaces. Example: "2- Semester" gives
            // "2<sup>nd</sup>  Semester".
            string year = number.Substring(index + 1, number.Length - (index + 1));
            string num = number.Substring(0, index);
            number = num.TrimEnd(' ');
            // The suffix is chosen from the digits, and the number printed is the parsed value.
            if (number.EndsWith("11"))
                return semester1 + "<sup>th</sup> " + year;
            else if (number.EndsWith("12"))
                return semester1 + "<sup>th</sup> " + year;
            else if (number.EndsWith("13"))
                return semester1 + "<sup>th</sup> " + year;
            else if (number.EndsWith("1"))
                return semester1 + "<sup>st</sup> " + year;
            else if (number.EndsWith("2"))
                return semester1 + "<sup>nd</sup> " + year;
            else if (number.EndsWith("3"))
                return semester1 + "<sup>rd</sup> " + year;
            else
                return semester1 + "<sup>th</sup> " + year;
        }

        /// <summary>
        /// Splits text at spaces into lines of at most width characters, then justifies every line
        /// except the last by widening its gaps. Each word must be shorter than width, or the loop
        /// never advances, and each justified line needs at least one space.
        /// </summary>
        public List<string> GetText(string text, int width)
        {
            // Consecutive spaces produce empty parts, each adding one extra space to a line.
            String[] parts = text.Split(' ');
            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            var partsLength = parts.Length;
            List<string> lstPrintArr = new List<string>();
            for (int i = 0; i < partsLength; i++)
            {
                // The trailing space counts toward width, so a line breaks when its words plus a
                // space exceed width.
                sb.AppendFormat("{0} ", parts[i]);
                if (sb.ToString().Length > width)
                {
                    // Example with width 10: "aa bb cc dd" emits "aa bb cc " when "dd" overflows,
                    // and then retries "dd" on a new line.
                    lstPrintArr.Add(sb2.ToString());
                    sb = new StringBuilder();
                    sb2 = new StringBuilder();
                    // Steps back so that the overflowing word starts the next line.
                    i--;
                }
                else
                {
                    sb2.AppendFormat("{0} ", parts[i]);
                }
            }
            // The last line is added after the loop, since no overflow triggers it.
            lstPrintArr.Add(sb2.ToString());
            List<string> finalstr = new List<string>();
            // Counts the lines left, so that the last one is recognised and left unjustified.
            var count = lstPrintArr.Count;
            foreach (var item in lstPrintArr)
            {
                string gap = " ";
                string text1 = item.ToString().Trim();

                int p1 = 0;
                // c is the current gap length plus one, which is the step past a gap just widened.
                int p2 = 0, c = 2;
                if (count > 1)
                {
                    // Spaces are added to successive gaps from left to right. When no gap of the
                    // current size remains, every gap has grown, so the search restarts for the
                    // next size. A line stops growing once it is longer than width. Example: with
                    // width 10, "aa bb cc" becomes "aa   bb  cc".
                    while (text1.Length <= width)
                    {
                        // When no gap of the current size is left after p2, every gap has grown.
                        if (text1.IndexOf(gap, p2) < 0)
                        {
                            p1 = 0;
                            p2 = 0;
                            gap = gap + " ";
                            c++;
                        }
                        p1 = text1.IndexOf(gap, p2);

                        // Widens the gap found at or after p2 by one space.
                        text1 = text1.Insert(text1.IndexOf(gap, p2), " ");
                        // Skips past the widened gap, so the next insert goes into the following
                        // gap.
                        p2 = p1 + c;
                    }
                    count--;
                    finalstr.Add(text1);
                }
                else
                {
                    finalstr.Add(text1);
                    // The last line is added as trimmed text and the loop ends.
                    break;
                }
            }
            // Returns one string per line, with none longer than width plus one character.
            return finalstr;
        }

        /// <summary>
        /// Example: "3-Year" gives "1 - 3 Year" and "1-Year" gives "1 - Year". The input must
        /// contain '-', and the number before it must fit a short.
        /// </summary>
        private string MakeSemester(string sem)
        {
            // With no '-', index is -1 and the next Substring throws.
            int index = sem.IndexOf('-');
            string y = sem.Substring(index + 1, sem.Length - (index + 1));
            // Convert.ToInt16 throws for text that is not a number or is beyond the range of a
            // short.
            int x = Convert.ToInt16(sem.Substring(0, index).TrimEnd(' '));
            // A count of 0 or 1 leaves the number out.
            if (x < 2)
                return "1 - " + y;
            else
                return "1 - " + x + " " + y;

        }

        /// <summary>
        /// seladd runs first so that objStudent is the selected transcript's student before Lc
        /// filters subject codes by its academic year.
        /// </summary>
        private void btnAditional_Click(object sender, EventArgs e)
        {
            // Also reloads the additional-exam grid for that student.
            seladd();
            // Clears the inputs, so the panel opens empty in insert mode.
            ClearAdditional();
            // Resets the mode, which an earlier grid click may have set to "Update".
            buttonSave1.Text = "Save";
            Lc();
            // The panel opens even when no transcript row is selected, and objStudent then keeps
            // its previous value.
            univoPanel2.Show();
        }

        /// <summary>
        /// Lc runs again after saving so that a newly typed ExamName or HeldAt shows up in the
        /// combo lists.
        /// </summary>
        private void buttonSave1_Click(object sender, EventArgs e)
        {
            // The button text is the mode flag, set to "Save" by btnAditional_Click and to
            // "Update" by a grid click.
            if (buttonSave1.Text == "Save")
            {
                // Follows the same order as the transcript save: clear, queue, execute.
                CMD.Cleardatalist();
                _controller2.Save();
                CMD.Execute();
                CMM.UMessageBox("Data Added");
                // Reloads the grid for objStudent's RegNo, so the student must still be set.
                LGAdditonal();
                Lc();
                // The inputs are cleared, but the button text stays as it was.
                ClearAdditional();
            }
            else
            {
                CMD.Cleardatalist();
                // Uses the ID set by the last click on the additional-exam grid.
                _controller2.Update();
                CMD.Execute();
                CMM.UMessageBox("Data Updated");
                LGAdditonal();
                Lc();
                ClearAdditional();
            }
        }

        /// <summary>
        /// ID ends at the last selected row, and Delete runs once after the loop, as in
        /// btnDelete_Click.
        /// </summary>
        private void buttonDelete1_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgv in dataGridView1.SelectedRows)
            {
                // The ID cell must be present, or ToString throws.
                ID = Convert.ToInt32(dgv.Cells["ID"].Value.ToString());
                _controller2.UpdateView();
            }
            CMD.Cleardatalist();
            _controller2.Delete();
            CMD.Execute();
            CMM.UMessageBox("Data Deleted");
            // Only the grid reloads here. The combo lists are not refreshed.
            LGAdditonal();
        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs objStudent set and the chosen subject assigned in the student's academic year.
        /// Fills Semester from that assignment and Category from the subject setup.
        /// </summary>
        private void cboSubjectCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Semester is filled first, then Category, each from a separate lookup that must find
            // a record.
            Semester= SubjectAssignController.Instance.GetModelBySubjectCodeYear(objStudent.AcademicYear,SubjectCode).Semester;
            Category = SubjectSetupController.Instance.GetModelBySubjectCode(SubjectCode).Category;
        }

        /// <summary>
        /// CellClick also fires for header cells, but seladd reads SelectedRows rather than the
        /// clicked cell.
        /// </summary>
        private void dataGrid_Degree_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            seladd();
        }

        private void seladd()
        {
            // Each selected row loads its student in turn, so the last one stays in objStudent.
            foreach (DataGridViewRow dgv in dataGrid_Degree.SelectedRows)
            {
                // Setting objStudent also updates the picker, which keeps the two panels on the
                // same student.
                objStudent = StudentMasterController.Instance.GetModelByRegNo(dgv.Cells["RegNo"].Value.ToString());
                LGAdditonal();
            }
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Loads the clicked additional exam into the inputs and switches the panel to update
            // mode.
            foreach (DataGridViewRow dgv in dataGridView1.SelectedRows)
            {
                // Sets the shared ID before UpdateView, so the controller reads this row.
                ID = Convert.ToInt32(dgv.Cells["ID"].Value.ToString());
                _controller2.UpdateView();
                // After this, buttonSave1_Click takes the update branch until the text is reset to
                // "Save".
                buttonSave1.Text = "Update";
            }
        }

        public void ClearAdditional()
        {
            // groupBox1 holds every additional-exam input, so the transcript panel's fields are
            // not affected.
            CMM.ClearControls(groupBox1);
        }

        /// <summary>
        /// components is disposed only when disposing is true. Base disposal then releases the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Both edit panels start hidden and sit above the grid in the z-order. The two grids are
        /// read-only with full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTranscript));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGrid_Degree = new System.Windows.Forms.DataGridView();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnDelete = new SolneNex.CustomControl.ButtonDelete();
            this.btnPrint = new SolneNex.CustomControl.ButtonPrint();
            this.univoPanel1 = new SolneNex.CustomControl.UnivoPanel();
            this.chkq4 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkq3 = new System.Windows.Forms.CheckBox();
            this.chkq1 = new System.Windows.Forms.CheckBox();
            this.chkq2 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdoSummardoCumLaude = new System.Windows.Forms.RadioButton();
            this.rdoMagnaCumLaude = new System.Windows.Forms.RadioButton();
            this.rdoCumLaude = new System.Windows.Forms.RadioButton();
            this.rdoBeneProbatus = new System.Windows.Forms.RadioButton();
            this.rdoFail = new System.Windows.Forms.RadioButton();
            this.rdoProbatus = new System.Windows.Forms.RadioButton();
            this.ucStudent1 = new SolneNex.CustomControl.ucStudent();
            this.btnSave = new SolneNex.CustomControl.ButtonSave();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dateTimeCreatedTime = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dateTimeIssue = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.dateTimeConferred = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboCategory = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSemester = new System.Windows.Forms.TextBox();
            this.cboSubjectCode = new System.Windows.Forms.ComboBox();
            this.cboHeldAt = new System.Windows.Forms.ComboBox();
            this.cboExamName = new System.Windows.Forms.ComboBox();
            this.buttonDelete1 = new SolneNex.CustomControl.ButtonDelete();
            this.buttonSave1 = new SolneNex.CustomControl.ButtonSave();
            this.dateTimeExamIssue = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dateTimeHeldOn = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCertificateNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtScore = new System.Windows.Forms.TextBox();
            this.txtGrade = new System.Windows.Forms.TextBox();
            this.txtAchieved = new System.Windows.Forms.TextBox();
            this.txtLevel = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAditional = new System.Windows.Forms.Button();
            this.univoPanel2 = new SolneNex.CustomControl.UnivoPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Degree)).BeginInit();
            this.univoPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.univoPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid_Degree
            // 
            this.dataGrid_Degree.AllowUserToAddRows = false;
            this.dataGrid_Degree.AllowUserToDeleteRows = false;
            this.dataGrid_Degree.AllowUserToResizeColumns = false;
            this.dataGrid_Degree.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.dataGrid_Degree.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid_Degree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid_Degree.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGrid_Degree.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid_Degree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGrid_Degree.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dataGrid_Degree.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Degree.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid_Degree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid_Degree.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid_Degree.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid_Degree.EnableHeadersVisualStyles = false;
            this.dataGrid_Degree.Location = new System.Drawing.Point(12, 66);
            this.dataGrid_Degree.Name = "dataGrid_Degree";
            this.dataGrid_Degree.ReadOnly = true;
            this.dataGrid_Degree.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid_Degree.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGrid_Degree.RowHeadersWidth = 18;
            this.dataGrid_Degree.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid_Degree.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_Degree.Size = new System.Drawing.Size(751, 435);
            this.dataGrid_Degree.TabIndex = 58;
            this.dataGrid_Degree.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_Degree_CellClick);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(567, 510);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(95, 25);
            this.btnUpdate.TabIndex = 72;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAddNew
            // 
            this.btnAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNew.Location = new System.Drawing.Point(668, 510);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(95, 25);
            this.btnAddNew.TabIndex = 71;
            this.btnAddNew.Text = "Add New";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.Location = new System.Drawing.Point(12, 510);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 25);
            this.btnDelete.TabIndex = 70;
            this.btnDelete.Text = " Delete";
            this.btnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.Teal;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.Location = new System.Drawing.Point(245, 510);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(95, 25);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = " Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // univoPanel1
            // 
            this.univoPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.univoPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.univoPanel1.Controls.Add(this.chkq4);
            this.univoPanel1.Controls.Add(this.groupBox4);
            this.univoPanel1.Controls.Add(this.groupBox3);
            this.univoPanel1.Controls.Add(this.ucStudent1);
            this.univoPanel1.Controls.Add(this.btnSave);
            this.univoPanel1.Controls.Add(this.groupBox2);
            this.univoPanel1.Location = new System.Drawing.Point(11, 44);
            this.univoPanel1.Name = "univoPanel1";
            this.univoPanel1.Size = new System.Drawing.Size(752, 492);
            this.univoPanel1.SubText = "New Transcript";
            this.univoPanel1.TabIndex = 73;
            this.univoPanel1.Visible = false;
            // 
            // chkq4
            // 
            this.chkq4.Location = new System.Drawing.Point(35, 433);
            this.chkq4.Name = "chkq4";
            this.chkq4.Size = new System.Drawing.Size(676, 17);
            this.chkq4.TabIndex = 77;
            this.chkq4.Text = "Not Recorded";
            this.chkq4.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkq3);
            this.groupBox4.Controls.Add(this.chkq1);
            this.groupBox4.Controls.Add(this.chkq2);
            this.groupBox4.Location = new System.Drawing.Point(10, 312);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(731, 143);
            this.groupBox4.TabIndex = 76;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Qualification Obtained";
            // 
            // chkq3
            // 
            this.chkq3.Location = new System.Drawing.Point(25, 83);
            this.chkq3.Name = "chkq3";
            this.chkq3.Size = new System.Drawing.Size(676, 34);
            this.chkq3.TabIndex = 76;
            this.chkq3.Text = "Diploma in Western Philosophy (Biennial) Conferred by the Northfield College of Liberal Studies. Example Road, Sampletown - 00000, Example Country.\r\n";
            this.chkq3.UseVisualStyleBackColor = true;
            // 
            // chkq1
            // 
            this.chkq1.Location = new System.Drawing.Point(25, 18);
            this.chkq1.Name = "chkq1";
            this.chkq1.Size = new System.Drawing.Size(685, 39);
            this.chkq1.TabIndex = 74;
            this.chkq1.Text = "Bachelor Degree in Western Philosophy (Triennial) Offered by the Northfield College of Liberal Studies. Example Road, Sampletown – 00000, Example Country.";
            this.chkq1.UseVisualStyleBackColor = true;
            // 
            // chkq2
            // 
            this.chkq2.Location = new System.Drawing.Point(25, 56);
            this.chkq2.Name = "chkq2";
            this.chkq2.Size = new System.Drawing.Size(676, 25);
            this.chkq2.TabIndex = 75;
            this.chkq2.Text = "Diploma in Western Philosophy (Biennial) Conferred by the Westbrook University in Example City, Example Country.";
            this.chkq2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdoSummardoCumLaude);
            this.groupBox3.Controls.Add(this.rdoMagnaCumLaude);
            this.groupBox3.Controls.Add(this.rdoCumLaude);
            this.groupBox3.Controls.Add(this.rdoBeneProbatus);
            this.groupBox3.Controls.Add(this.rdoFail);
            this.groupBox3.Controls.Add(this.rdoProbatus);
            this.groupBox3.Location = new System.Drawing.Point(289, 133);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(452, 180);
            this.groupBox3.TabIndex = 73;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Final Result";
            // 
            // rdoSummardoCumLaude
            // 
            this.rdoSummardoCumLaude.AutoSize = true;
            this.rdoSummardoCumLaude.Location = new System.Drawing.Point(9, 123);
            this.rdoSummardoCumLaude.Name = "rdoSummardoCumLaude";
            this.rdoSummardoCumLaude.Size = new System.Drawing.Size(440, 19);
            this.rdoSummardoCumLaude.TabIndex = 0;
            this.rdoSummardoCumLaude.TabStop = true;
            this.rdoSummardoCumLaude.Text = "Excellent / SUMMA CUM LAUDE  (USA A-EXCELENT / FOUR GRADE POINTS)";
            this.rdoSummardoCumLaude.UseVisualStyleBackColor = true;
            // 
            // rdoMagnaCumLaude
            // 
            this.rdoMagnaCumLaude.AutoSize = true;
            this.rdoMagnaCumLaude.Location = new System.Drawing.Point(9, 98);
            this.rdoMagnaCumLaude.Name = "rdoMagnaCumLaude";
            this.rdoMagnaCumLaude.Size = new System.Drawing.Size(423, 19);
            this.rdoMagnaCumLaude.TabIndex = 0;
            this.rdoMagnaCumLaude.TabStop = true;
            this.rdoMagnaCumLaude.Text = "Best / MAGNA CUM LAUDE (USA B-VERY GOOD / THREE GRADE POINTS)";
            this.rdoMagnaCumLaude.UseVisualStyleBackColor = true;
            // 
            // rdoCumLaude
            // 
            this.rdoCumLaude.AutoSize = true;
            this.rdoCumLaude.Location = new System.Drawing.Point(9, 73);
            this.rdoCumLaude.Name = "rdoCumLaude";
            this.rdoCumLaude.Size = new System.Drawing.Size(313, 19);
            this.rdoCumLaude.TabIndex = 0;
            this.rdoCumLaude.TabStop = true;
            this.rdoCumLaude.Text = "Very Good / CUM LAUDE (USA TWO GRADE POINTS)";
            this.rdoCumLaude.UseVisualStyleBackColor = true;
            // 
            // rdoBeneProbatus
            // 
            this.rdoBeneProbatus.AutoSize = true;
            this.rdoBeneProbatus.Location = new System.Drawing.Point(9, 48);
            this.rdoBeneProbatus.Name = "rdoBeneProbatus";
            this.rdoBeneProbatus.Size = new System.Drawing.Size(247, 19);
            this.rdoBeneProbatus.TabIndex = 0;
            this.rdoBeneProbatus.TabStop = true;
            this.rdoBeneProbatus.Text = "Good / BENE PROBATUS  (USA C-GOOD)\r\n";
            this.rdoBeneProbatus.UseVisualStyleBackColor = true;
            // 
            // rdoFail
            // 
            this.rdoFail.AutoSize = true;
            this.rdoFail.Location = new System.Drawing.Point(9, 149);
            this.rdoFail.Name = "rdoFail";
            this.rdoFail.Size = new System.Drawing.Size(44, 19);
            this.rdoFail.TabIndex = 0;
            this.rdoFail.TabStop = true;
            this.rdoFail.Text = "Fail";
            this.rdoFail.UseVisualStyleBackColor = true;
            // 
            // rdoProbatus
            // 
            this.rdoProbatus.AutoSize = true;
            this.rdoProbatus.Location = new System.Drawing.Point(9, 23);
            this.rdoProbatus.Name = "rdoProbatus";
            this.rdoProbatus.Size = new System.Drawing.Size(370, 19);
            this.rdoProbatus.TabIndex = 0;
            this.rdoProbatus.TabStop = true;
            this.rdoProbatus.Text = "Satisfactory / PROBATUS (USA D-PASS / ONE GRADE POINTS)";
            this.rdoProbatus.UseVisualStyleBackColor = true;
            // 
            // ucStudent1
            // 
            this.ucStudent1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucStudent1.Location = new System.Drawing.Point(11, 29);
            this.ucStudent1.Name = "ucStudent1";
            this.ucStudent1.objStudent = null;
            this.ucStudent1.Size = new System.Drawing.Size(730, 98);
            this.ucStudent1.TabIndex = 72;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.Location = new System.Drawing.Point(646, 459);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 25);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateTimeCreatedTime);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.dateTimeIssue);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.dateTimeConferred);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Location = new System.Drawing.Point(11, 133);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(269, 99);
            this.groupBox2.TabIndex = 71;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Footer";
            // 
            // dateTimeCreatedTime
            // 
            this.dateTimeCreatedTime.CustomFormat = "hh:mm tt";
            this.dateTimeCreatedTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeCreatedTime.Location = new System.Drawing.Point(114, 67);
            this.dateTimeCreatedTime.Name = "dateTimeCreatedTime";
            this.dateTimeCreatedTime.ShowUpDown = true;
            this.dateTimeCreatedTime.Size = new System.Drawing.Size(145, 21);
            this.dateTimeCreatedTime.TabIndex = 69;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(77, 70);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 15);
            this.label11.TabIndex = 22;
            this.label11.Text = "Time";
            // 
            // dateTimeIssue
            // 
            this.dateTimeIssue.CustomFormat = "yyyy-MMM-dd";
            this.dateTimeIssue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeIssue.Location = new System.Drawing.Point(114, 43);
            this.dateTimeIssue.Name = "dateTimeIssue";
            this.dateTimeIssue.Size = new System.Drawing.Size(145, 21);
            this.dateTimeIssue.TabIndex = 69;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(31, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 15);
            this.label10.TabIndex = 22;
            this.label10.Text = "Date of Issue";
            // 
            // dateTimeConferred
            // 
            this.dateTimeConferred.CustomFormat = "yyyy-MMM-dd";
            this.dateTimeConferred.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeConferred.Location = new System.Drawing.Point(114, 19);
            this.dateTimeConferred.Name = "dateTimeConferred";
            this.dateTimeConferred.Size = new System.Drawing.Size(145, 21);
            this.dateTimeConferred.TabIndex = 69;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 22);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(93, 15);
            this.label16.TabIndex = 22;
            this.label16.Text = "Date Conferred";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboCategory);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.txtSemester);
            this.groupBox1.Controls.Add(this.cboSubjectCode);
            this.groupBox1.Controls.Add(this.cboHeldAt);
            this.groupBox1.Controls.Add(this.cboExamName);
            this.groupBox1.Controls.Add(this.buttonDelete1);
            this.groupBox1.Controls.Add(this.buttonSave1);
            this.groupBox1.Controls.Add(this.dateTimeExamIssue);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.dateTimeHeldOn);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtCertificateNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtScore);
            this.groupBox1.Controls.Add(this.txtGrade);
            this.groupBox1.Controls.Add(this.txtAchieved);
            this.groupBox1.Controls.Add(this.txtLevel);
            this.groupBox1.Controls.Add(this.txtRefNo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(10, 188);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(669, 278);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exam";
            // 
            // cboCategory
            // 
            this.cboCategory.FormattingEnabled = true;
            this.cboCategory.Location = new System.Drawing.Point(451, 89);
            this.cboCategory.Name = "cboCategory";
            this.cboCategory.Size = new System.Drawing.Size(208, 23);
            this.cboCategory.TabIndex = 76;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(387, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(58, 15);
            this.label17.TabIndex = 75;
            this.label17.Text = "Category";
            // 
            // txtSemester
            // 
            this.txtSemester.Location = new System.Drawing.Point(257, 89);
            this.txtSemester.Name = "txtSemester";
            this.txtSemester.Size = new System.Drawing.Size(103, 21);
            this.txtSemester.TabIndex = 74;
            // 
            // cboSubjectCode
            // 
            this.cboSubjectCode.FormattingEnabled = true;
            this.cboSubjectCode.Location = new System.Drawing.Point(94, 89);
            this.cboSubjectCode.Name = "cboSubjectCode";
            this.cboSubjectCode.Size = new System.Drawing.Size(94, 23);
            this.cboSubjectCode.TabIndex = 73;
            this.cboSubjectCode.SelectedIndexChanged += new System.EventHandler(this.cboSubjectCode_SelectedIndexChanged);
            // 
            // cboHeldAt
            // 
            this.cboHeldAt.FormattingEnabled = true;
            this.cboHeldAt.Location = new System.Drawing.Point(94, 50);
            this.cboHeldAt.Name = "cboHeldAt";
            this.cboHeldAt.Size = new System.Drawing.Size(565, 23);
            this.cboHeldAt.TabIndex = 73;
            // 
            // cboExamName
            // 
            this.cboExamName.FormattingEnabled = true;
            this.cboExamName.Location = new System.Drawing.Point(94, 23);
            this.cboExamName.Name = "cboExamName";
            this.cboExamName.Size = new System.Drawing.Size(565, 23);
            this.cboExamName.TabIndex = 73;
            // 
            // buttonDelete1
            // 
            this.buttonDelete1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete1.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.buttonDelete1.FlatAppearance.BorderSize = 0;
            this.buttonDelete1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete1.ForeColor = System.Drawing.Color.White;
            this.buttonDelete1.Image = ((System.Drawing.Image)(resources.GetObject("buttonDelete1.Image")));
            this.buttonDelete1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete1.Location = new System.Drawing.Point(13, 245);
            this.buttonDelete1.Name = "buttonDelete1";
            this.buttonDelete1.Size = new System.Drawing.Size(95, 25);
            this.buttonDelete1.TabIndex = 72;
            this.buttonDelete1.Text = " Delete";
            this.buttonDelete1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDelete1.UseVisualStyleBackColor = false;
            this.buttonDelete1.Click += new System.EventHandler(this.buttonDelete1_Click);
            // 
            // buttonSave1
            // 
            this.buttonSave1.BackColor = System.Drawing.Color.DodgerBlue;
            this.buttonSave1.FlatAppearance.BorderSize = 0;
            this.buttonSave1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSave1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSave1.ForeColor = System.Drawing.Color.White;
            this.buttonSave1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave1.Image")));
            this.buttonSave1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSave1.Location = new System.Drawing.Point(566, 246);
            this.buttonSave1.Name = "buttonSave1";
            this.buttonSave1.Size = new System.Drawing.Size(95, 25);
            this.buttonSave1.TabIndex = 71;
            this.buttonSave1.Text = "Save";
            this.buttonSave1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSave1.UseVisualStyleBackColor = false;
            this.buttonSave1.Click += new System.EventHandler(this.buttonSave1_Click);
            // 
            // dateTimeExamIssue
            // 
            this.dateTimeExamIssue.CustomFormat = "yyyy-MMM-dd";
            this.dateTimeExamIssue.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeExamIssue.Location = new System.Drawing.Point(326, 128);
            this.dateTimeExamIssue.Name = "dateTimeExamIssue";
            this.dateTimeExamIssue.Size = new System.Drawing.Size(124, 21);
            this.dateTimeExamIssue.TabIndex = 70;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(63, 15);
            this.label13.TabIndex = 22;
            this.label13.Text = "Semester";
            this.label13.Click += new System.EventHandler(this.label12_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 15);
            this.label12.TabIndex = 22;
            this.label12.Text = "SubjectCode";
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(46, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 15);
            this.label14.TabIndex = 22;
            this.label14.Text = "Held at";
            // 
            // dateTimeHeldOn
            // 
            this.dateTimeHeldOn.CustomFormat = "yyyy-MMM-dd";
            this.dateTimeHeldOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeHeldOn.Location = new System.Drawing.Point(94, 128);
            this.dateTimeHeldOn.Name = "dateTimeHeldOn";
            this.dateTimeHeldOn.Size = new System.Drawing.Size(153, 21);
            this.dateTimeHeldOn.TabIndex = 69;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "Exam Name";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(339, 157);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 15);
            this.label15.TabIndex = 22;
            this.label15.Text = "Achieved";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(48, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 15);
            this.label4.TabIndex = 22;
            this.label4.Text = "Ref No";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(357, 243);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 15);
            this.label9.TabIndex = 22;
            this.label9.Text = "Score";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(357, 217);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 15);
            this.label8.TabIndex = 22;
            this.label8.Text = "Grade";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(361, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 22;
            this.label7.Text = "Level";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 182);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Certificate No";
            // 
            // txtCertificateNo
            // 
            this.txtCertificateNo.Location = new System.Drawing.Point(94, 179);
            this.txtCertificateNo.Name = "txtCertificateNo";
            this.txtCertificateNo.Size = new System.Drawing.Size(228, 21);
            this.txtCertificateNo.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "Held on";
            // 
            // txtScore
            // 
            this.txtScore.Location = new System.Drawing.Point(400, 240);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(81, 21);
            this.txtScore.TabIndex = 23;
            // 
            // txtGrade
            // 
            this.txtGrade.Location = new System.Drawing.Point(400, 214);
            this.txtGrade.Name = "txtGrade";
            this.txtGrade.Size = new System.Drawing.Size(81, 21);
            this.txtGrade.TabIndex = 23;
            // 
            // txtAchieved
            // 
            this.txtAchieved.Location = new System.Drawing.Point(400, 154);
            this.txtAchieved.Name = "txtAchieved";
            this.txtAchieved.Size = new System.Drawing.Size(259, 21);
            this.txtAchieved.TabIndex = 23;
            // 
            // txtLevel
            // 
            this.txtLevel.Location = new System.Drawing.Point(400, 189);
            this.txtLevel.Name = "txtLevel";
            this.txtLevel.Size = new System.Drawing.Size(81, 21);
            this.txtLevel.TabIndex = 23;
            // 
            // txtRefNo
            // 
            this.txtRefNo.Location = new System.Drawing.Point(94, 154);
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(228, 21);
            this.txtRefNo.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(262, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 15);
            this.label6.TabIndex = 22;
            this.label6.Text = "Issued on";
            // 
            // btnAditional
            // 
            this.btnAditional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAditional.Location = new System.Drawing.Point(386, 510);
            this.btnAditional.Name = "btnAditional";
            this.btnAditional.Size = new System.Drawing.Size(129, 25);
            this.btnAditional.TabIndex = 74;
            this.btnAditional.Text = "Additional Exams";
            this.btnAditional.UseVisualStyleBackColor = true;
            this.btnAditional.Click += new System.EventHandler(this.btnAditional_Click);
            // 
            // univoPanel2
            // 
            this.univoPanel2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.univoPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.univoPanel2.Controls.Add(this.dataGridView1);
            this.univoPanel2.Controls.Add(this.groupBox1);
            this.univoPanel2.Location = new System.Drawing.Point(42, 43);
            this.univoPanel2.Name = "univoPanel2";
            this.univoPanel2.Size = new System.Drawing.Size(692, 477);
            this.univoPanel2.SubText = "Additional Exams";
            this.univoPanel2.TabIndex = 75;
            this.univoPanel2.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(51, 153, 255);
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(10, 34);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(75, 75, 75);
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView1.RowHeadersWidth = 18;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(670, 156);
            this.dataGridView1.TabIndex = 59;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // frmTranscript
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(775, 544);
            this.Controls.Add(this.univoPanel1);
            this.Controls.Add(this.univoPanel2);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.dataGrid_Degree);
            this.Controls.Add(this.btnAditional);
            this.Name = "frmTranscript";
            this.Text = "frmTranscript";
            this.Load += new System.EventHandler(this.frmTranscript_Load);
            this.Controls.SetChildIndex(this.btnAditional, 0);
            this.Controls.SetChildIndex(this.dataGrid_Degree, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.btnAddNew, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.univoPanel2, 0);
            this.Controls.SetChildIndex(this.univoPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Degree)).EndInit();
            this.univoPanel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.univoPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Public, so code outside the form can reach the transcript grid.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGrid_Degree;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnAddNew;
        /// <summary>
        /// The delete, print and save buttons are custom types whose text and image come from the
        /// designer.
        /// </summary>
        private SolneNex.CustomControl.ButtonDelete btnDelete;
        private SolneNex.CustomControl.ButtonPrint btnPrint;
        /// <summary>
        /// Holds the transcript editing controls. Add New and Update show it.
        /// </summary>
        private SolneNex.CustomControl.UnivoPanel univoPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimeHeldOn;
        private System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCertificateNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dateTimeExamIssue;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtGrade;
        private System.Windows.Forms.TextBox txtLevel;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Shows only hours and minutes with an up-down control.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimeCreatedTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker dateTimeIssue;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dateTimeConferred;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtScore;
        private SolneNex.CustomControl.ButtonSave btnSave;
        /// <summary>
        /// The student picker, whose studentselev event drives objStudent.
        /// </summary>
        private SolneNex.CustomControl.ucStudent ucStudent1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// The six result buttons share groupBox3, so checking one clears the others.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoProbatus;
        private System.Windows.Forms.RadioButton rdoSummardoCumLaude;
        private System.Windows.Forms.RadioButton rdoMagnaCumLaude;
        private System.Windows.Forms.RadioButton rdoCumLaude;
        private System.Windows.Forms.RadioButton rdoBeneProbatus;
        private System.Windows.Forms.RadioButton rdoFail;
        private System.Windows.Forms.Button btnAditional;
        /// <summary>
        /// Holds the additional-exam grid and inputs. btnAditional_Click shows it.
        /// </summary>
        private SolneNex.CustomControl.UnivoPanel univoPanel2;
        /// <summary>
        /// Public, so code outside the form can reach the additional-exam grid.
        /// </summary>
        public System.Windows.Forms.DataGridView dataGridView1;
        private SolneNex.CustomControl.ButtonDelete buttonDelete1;
        private SolneNex.CustomControl.ButtonSave buttonSave1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboExamName;
        private System.Windows.Forms.ComboBox cboSubjectCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSemester;
        private System.Windows.Forms.CheckBox chkq2;
        private System.Windows.Forms.CheckBox chkq1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cboHeldAt;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtAchieved;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chkq3;
        private System.Windows.Forms.CheckBox chkq4;
        /// <summary>
        /// Stays null unless the designer adds components, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
