/*
 * Describes one book tied to a subject within a program code, academic year and semester, along
 * with a ShowInTranscript string and a lecture ID. One shared object comes from Instance, which
 * creates it on first access under a lock. Reset blanks it for reuse, and the byte constructor
 * builds separate objects. The nested Parent_Level enum has one member, Child, whose value is 0.
 */
using SolneNex.Common;

namespace SolneNex.Model
{
    //*******Singleton Design pattern ******
    public class SubjectBooksSetup
    {
        private static SubjectBooksSetup _Instance;
        private static readonly object padlock = new object();
        private SubjectBooksSetup()
        {
            
        }
        public static SubjectBooksSetup Instance
        {
            get
            {
                // Taking the lock on every read makes the first null check and the creation
                // atomic, so concurrent callers still share a single object.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new SubjectBooksSetup();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// The argument is discarded, so every byte value, including (byte)Parent_Level.Child,
        /// which is 0, yields the same object with default fields.
        /// </summary>
        public SubjectBooksSetup(byte i)
        { }
        /// <summary>
        /// Named level of a record; its byte value is what the controller hands to the constructor.
        /// </summary>
        public enum Parent_Level { Child }
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _ProgramCode;

        public string ProgramCode
        {
            get { return _ProgramCode; }
            set { _ProgramCode = value; }
        }

        private string _AcademicYear;

        public string AcademicYear
        {
            get { return _AcademicYear; }
            set { _AcademicYear = value; }
        }

        private string _Semester;

        public string Semester
        {
            get { return _Semester; }
            set { _Semester = value; }
        }
        private string _SubjectCode;

        public string SubjectCode
        {
            get { return _SubjectCode; }
            set { _SubjectCode = value; }
        }
        private string _BookName;

        public string BookName
        {
            get { return _BookName; }
            set { _BookName = value; }
        }
        /// <summary>
        /// ShowInTranscript is free text rather than a bool; nothing in this class limits which
        /// strings it holds.
        /// </summary>
        private string _ShowInTranscript;

        public string ShowInTranscript
        {
            get { return _ShowInTranscript; }
            set { _ShowInTranscript = value; }
        }
        private string _LectureID;

        public string LectureID
        {
            get { return _LectureID; }
            set { _LectureID = value; }
        }
        public void Reset()
        {
            // ID goes back to 0 and the code and name strings become empty rather than null, so
            // the shared object can be refilled field by field.
            ID = 0;
            ProgramCode = "";
            AcademicYear = "";
            Semester = "";
            SubjectCode = "";
            BookName = "";
            ShowInTranscript = "";
        }
    }
}
