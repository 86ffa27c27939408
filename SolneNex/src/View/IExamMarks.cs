/*
 * View contract exposing the ExamMarks rows a screen shows, with SetController for its controller.
 */
using System.Collections.Generic;
using SolneNex.Controller;
using SolneNex.Model;
using TeldaTix.Controller;

namespace SolneNex.View
{
    public interface IExamMarks
    {
        List<ExamMarks> exmarklist { get; set; }
        void SetController(ExamMarksController examMarksController);
    }
}
