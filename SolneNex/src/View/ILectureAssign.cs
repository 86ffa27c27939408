/*
 * View contract for assigning a staff member to a subject. objsem is get-only, so the semester
 * comes from the view and the controller cannot set it.
 */
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ILectureAssign
    {
        int ID { get; set; }
        AcademicYearSemester objsem { get; }
        SubjectSetup objSubject { get; set; }
        Staff objStaff { get; set; }
        void SetController(LectureAssignController lectureAssignController);
    }
}
