/*
 * View contract for additional transcript entries for a student: exam date and name, reference and
 * certificate numbers, English issue date, level, grade and score. It also holds where the exam
 * was held, subject code, semester, category and Achieved, all strings apart from the dates.
 */
using System;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ITranscriptAdditional
    {
        int ID { get; set; }
        StudentMaster objStudent { get; set; }
        DateTime ExamDate { get; set; }
        string RefNo { get; set; }
        string CertificateNo { get; set; }
        DateTime EngIssueDate { get; set; }
        string Level { get; set; }
        string Grade { get; set; }
        string Score { get; set; }
        string ExamName { get; set; }
        string HeldAt { get; set; }
        string SubjectCode { get; set; }
        string Semester { get; set; }
        string Category { get; set; }
        string Achieved { get; set; }
        void SetController(TranscriptAdditionalController transcriptAdditionalController);
    }
}
