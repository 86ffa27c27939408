/*
 * View contract for an exam header: its program, year or semester, code, name, note and the
 * DateFrom-to-DateTo period. It also carries the ExamSetupBody rows in examlist and attaches an
 * ExamSetupController.
 */
using System;
using System.Collections.Generic;
using SolneNex.Controller;
using SolneNex.Model;
using TeldaTix.Controller;

namespace SolneNex.View
{
    public interface IExamSetup
    {
        int ID { get; set; }
        ProgramSetup objProgram { get; set; }
        AcademicYearSemester objYearSemester { get; set; }
        string ExamCode { get; set; }
        string ExamName { get; set; }
        string Note { get; set; }
        DateTime DateFrom { get; set; }
        DateTime DateTo { get; set; }
        List<ExamSetupBody> examlist { get; set; }
        void SetController(ExamSetupController examSetupController);
    }
}
