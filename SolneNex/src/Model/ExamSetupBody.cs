/*
 * Keeps exam setup values in one shared, lazily created instance, though the public byte
 * constructor still lets callers build separate objects; Reset returns most fields to defaults.
 */
using SolneNex.Common;

namespace SolneNex.Model
{
    public class ExamSetupBody
    {
        private static ExamSetupBody _Instance;
        public int ID { get; set; }
        public string ExamCode { get; set; }
        public string ProgramCode { get; set; }
        public string AcademicYear { get; set; }
        public string Semester { get; set; }
        public ExamType Type { get; set; }
        public string Status { get; set; }
        public string Sync { get; set; }
        static readonly object padlock = new object();

        public static ExamSetupBody Instance
        {
            get
            {
                // Locking before the null check means concurrent first calls create only one
                // instance.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new ExamSetupBody();
                    return _Instance;
                }
            }
        }

        private ExamSetupBody()
        {

        }

        public ExamSetupBody(byte b)
        {

        }

        /// <summary>
        /// Status and Sync keep their current values, and Type returns to FirstAttempt.
        /// </summary>
        public void Reset()
        {
            ID = 0;
            ExamCode = "";
            ProgramCode = "";
            AcademicYear = "";
            Semester = "";
            Type = ExamType.FirstAttempt;
        }
    }
}
