namespace SolneNex.Model
{
    /// <summary>
    /// A student's application to sit an exam in one subject, a row of tblExamApply.
    /// </summary>
    //*******Singleton Design pattern ******
    public class ExamApply
    {
        private static ExamApply _Instance;
        private static readonly object padlock = new object();
        private ExamApply()
        {

        }
        public static ExamApply Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new ExamApply();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public ExamApply(byte i)
        { }
        public int ID { get; set; }
        public string ExamCode { get; set; }
        public string ExamName { get; set; }
        public string RegNo { get; set; }
        public string SubjectCode { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
    }
}
