/*
 * View contract exposing the ExamApply rows a screen shows, with SetController for its
 * ExamApplyController.
 */
using System.Collections.Generic;
using SolneNex.Common;
using SolneNex.Controller;
using SolneNex.Model;
using TeldaTix.Controller;

namespace SolneNex.View
{
    public interface IExamApply
    {
        List<ExamApply> exapplist { get; set; }
        void SetController(ExamApplyController examApplyController);
    }
}
