/*
 * View contract for a subject record: code, name, category, ECTS as an int, ExamOn, note and a
 * related objSubject, with SetController for its controller.
 */
using System;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ISubjectSetup
    {
        int ID { get; set; }
        SubjectSetup objSubject { get; set; }
        int ECTS { get; set; }
        string Note { get; set; }
        string SubjectCode { get; set; }
        string Subject { get; set; }
        string Category { get; set; }
        String ExamOn { get; set; }
        void SetController(SubjectSetupController subjectSetupController);
    }
}
