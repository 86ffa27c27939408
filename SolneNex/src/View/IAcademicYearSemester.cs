/*
 * View contract for an academic year or semester record within a program, with SetController to
 * attach the AcademicYearSemesterController.
 */
using System;
using SolneNex.Model;
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface IAcademicYearSemester
    {
        int ID { get; set; }
        ProgramSetup objProgram { get; set; }
        string AcadamicYear { get; set; }
        string Type { get; set; }
        int No { get; set; }
        void SetController(AcademicYearSemesterController academicYearSemesterController);
        
    }
}
