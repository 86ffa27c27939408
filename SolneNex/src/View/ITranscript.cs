/*
 * View contract for a student's transcript: the conferred date, issue date and issue time as
 * separate DateTime values, the final result and four qualification lines.
 */
using System;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface ITranscript
    {
        int ID { get; set; }
        StudentMaster objStudent { get; set; }
        DateTime ConferredDate { get; set; }
        DateTime IssueDate { get; set; }
        DateTime IssueTime { get; set; }
        string FinalResult { get; set; }
        string Qualification1 { get; set; }
        string Qualification2 { get; set; }
        string Qualification3 { get; set; }
        string Qualification4 { get; set; }
        void SetController(TranscriptController transcriptController);
    }
}
