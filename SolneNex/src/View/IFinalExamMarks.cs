/*
 * View contract for recording one student's final exam marks. It exposes the exam and staff lists
 * to choose from, the selected Exam (read-only) and the marks list.
 */
using System.Collections.Generic;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface IFinalExamMarks
    {
        StudentMaster objStudent { get; set; }
        List<FinalExamSetup> ExamList { get; set; }
        List<Staff> StaffList { get; set; }
        string Exam { get; }
        List<FinalExamMarks> exmarklist { get; set; }
        void SetController(FinalExamMarksController finalExamMarksController);
    }
}
