/*
 * Holds one exam mark row as plain get/set properties, with marks stored as a string, and offers
 * one lazily created shared instance that callers can clear with Reset between uses.
 */
namespace SolneNex.Model
{
    public class ExamMarks
    {
        private static ExamMarks _Instance = null;
        /// <summary>
        /// Guards creation of the shared instance so concurrent first reads of Instance get the
        /// same object.
        /// </summary>
        private static readonly object padlock = new object();
        private int id;
        private string examCode;
        private string subjectCode;
        private string regNo;
        private string marks;
        private string status;
        private string sync;

        public int ID
        {
            get => id;
            set => id = value;
        }

        public string ExamCode
        {
            get => examCode;
            set => examCode = value;
        }

        public string SubjectCode
        {
            get => subjectCode;
            set => subjectCode = value;
        }

        public string RegNo
        {
            get => regNo;
            set => regNo = value;
        }

        public string Marks
        {
            get => marks;
            set => marks = value;
        }

        public string Status
        {
            get => status;
            set => status = value;
        }

        public string Sync
        {
            get => sync;
            set => sync = value;
        }

        public static ExamMarks Instance
        {
            get
            {
                // The lock is taken on every read, not just the first; the null check inside it
                // means Instance builds only one object.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new ExamMarks();
                    return _Instance;
                }
            }
        }

        /// <summary>
        /// Public: the exam marks controller builds its rows with it; Instance is the shared record.
        /// </summary>
        public ExamMarks()
        {
        }

        public ExamMarks(byte c)
        {
        }

        /// <summary>
        /// Status and Sync keep their previous values, and Marks returns to the string "0" rather
        /// than empty.
        /// </summary>
        public void Reset()
        {
            ID = 0;
            ExamCode = "";
            SubjectCode = "";
            RegNo = "";
            Marks = "0";
        }
    }
}
