/*
 * View contract for assigning a subject to a semester. objsem is get-only, so the controller can
 * read it but not set it.
 */
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ISubjectAssign
    {
        int ID { get; set; }
        AcademicYearSemester objsem { get; }
        SubjectSetup objSubject { get; set; }
        void SetController(SubjectAssignController subjectAssignController);
    }
}
