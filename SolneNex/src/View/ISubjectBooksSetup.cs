/*
 * View contract for a subject's book record and its staff member. ShowInTranscript is a string,
 * not a bool, and the get-only objsem and objpro can be read but not set by the controller.
 */
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ISubjectBooksSetup
    {
        int ID { get; set; }
        string BookName { get; set; }
        string ShowInTranscript { get; set; }
        SubjectSetup objSubject { get; set; }
        AcademicYearSemester objsem { get; }
        ProgramSetup objpro { get; }
        Staff objStaff { get; set; }
        void SetController(SubjectBooksSetupController subjectBooksSetupController);
    }
}
