using System;

namespace SolneNex.Model
{
    /// <summary>
    /// An additional exam shown on a student's transcript, a row of tblTranscriptAdditional.
    /// </summary>
    //*******Singleton Design pattern ******
    public class TranscriptAdditional
    {
        private static TranscriptAdditional _Instance;
        private static readonly object padlock = new object();
        private TranscriptAdditional()
        {

        }
        public static TranscriptAdditional Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new TranscriptAdditional();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public TranscriptAdditional(byte i)
        { }
        public int ID { get; set; }
        public string RegNo { get; set; }
        public string ExamName { get; set; }
        public string HeldAt { get; set; }
        public string SubjectCode { get; set; }
        public string Semester { get; set; }
        public string Category { get; set; }
        public DateTime ExamHeldOn { get; set; }
        public string RefNo { get; set; }
        public string CertificateNo { get; set; }
        public DateTime IssueDate { get; set; }
        public string Achieved { get; set; }
        public string Level { get; set; }
        public string Grade { get; set; }
        public string Score { get; set; }
    }
}
