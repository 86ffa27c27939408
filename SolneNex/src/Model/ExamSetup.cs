using System;

namespace SolneNex.Model
{
    /// <summary>
    /// An exam with its year and date range, a row of tblExamSetup.
    /// </summary>
    //*******Singleton Design pattern ******
    public class ExamSetup
    {
        private static ExamSetup _Instance;
        private static readonly object padlock = new object();
        /// <summary>
        /// Public: the exam controller builds its list rows with it; Instance is the shared record.
        /// </summary>
        public ExamSetup()
        {

        }
        public static ExamSetup Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new ExamSetup();
                    return _Instance;
                }
            }
        }
        public int ID { get; set; }
        public string ExamYear { get; set; }
        public string ExamCode { get; set; }
        public string ExamName { get; set; }
        public string Note { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public string Sync { get; set; }
    }
}
