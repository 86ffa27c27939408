/*
 * View contract for one exam setup row: the year or semester, the exam code and, through ExamType,
 * whether the exam is a first attempt or a repeat.
 */
using SolneNex.Common;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface IExamSetupBody
    {
        int ID { get; set; }
        AcademicYearSemester objYearSemester { get; set; }
        string ExamCode { get; set; }
        ExamType ApplyType { get; set; }
        void SetController(ExamSetupBodyController examSetupBodyController);
    }
}
