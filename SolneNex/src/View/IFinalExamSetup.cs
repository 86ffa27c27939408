/*
 * View contract for a final exam entry, holding date and time as two separate DateTime values.
 * OrderBy is get-only, so the controller can read it but never set it.
 */
using System;
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface IFinalExamSetup
    {
        int ID { get; set; }
        string Exam { get; set; }
        string RegNo { get; set; }
        DateTime Date { get; set; }
        DateTime Time { get; set; }
        string Type { get; set; }
        string LectureID { get; set; }
        string Description { get; set; }
        int OrderBy { get; }
        void SetController(FinalExamSetupController finalExamSetupController);
    }
}
