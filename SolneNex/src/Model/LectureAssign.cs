/*
 * Holds one lecture assignment, which links LectureRegNo and SubjectCode to a program code,
 * academic year and semester, with Sync and Status kept as free strings. Instance returns one
 * shared object that is created lazily under a lock. Callers fill it, read it and call Reset to
 * blank it before reuse. The public byte constructor builds independent objects that do not touch
 * the shared one.
 */
using SolneNex.Common;

namespace SolneNex.Model
{
    //*******Singleton Design pattern ******
    public class LectureAssign
    {
        private static LectureAssign _Instance;
        private static readonly object padlock = new object();
        private LectureAssign()
        {
            
        }
        public static LectureAssign Instance
        {
            get
            {
                // Because the lock wraps both the null check and the creation, concurrent first
                // reads still produce exactly one object.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new LectureAssign();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// The byte is never read, so any value gives the same object with null strings and ID 0.
        /// </summary>
        public LectureAssign(byte i)
        { }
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

        private string _LectureRegNo;

        public string LectureRegNo
        {
            get { return _LectureRegNo; }
            set { _LectureRegNo = value; }
        }
        private string _Sync;

        public string Sync
        {
            get { return _Sync; }
            set { _Sync = value; }
        }

        private string _Status;

        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        

        public void Reset()
        {
            // After Reset no string field is null: each one becomes empty and ID becomes 0, so
            // later code can compare against "" without a null check.
            ID = 0;
            ProgramCode = "";
            AcademicYear = "";
            Semester = "";
            SubjectCode = "";
            LectureRegNo = "";
            Sync = "";
            Status = "";
        }
    }
}
