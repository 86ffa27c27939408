/*
 * Holds one final-exam record as plain settable properties: an ID, the exam name, a registration
 * number, a date and a time, a lecture ID, a type, a description and an ordering number. Instance
 * hands out one shared object that is created on first use, so every caller reads what any other
 * caller last wrote. Reset blanks that object for reuse. The byte constructor builds separate
 * objects outside the shared one.
 */
using System;
namespace SolneNex.Model
{
    //*******Singleton Design pattern ******
    public class FinalExamSetup
    {
        private static FinalExamSetup _Instance;
        private static readonly object padlock = new object();
        private FinalExamSetup()
        {
            
        }
        public static FinalExamSetup Instance
        {
            get
            {
                // Every read of Instance takes the lock, not only the first one, so two threads
                // can never both see null and create two objects; the property setters are not
                // locked.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new FinalExamSetup();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// The byte argument is ignored, and a new object starts at language defaults: null
        /// strings, zero numbers and DateTime.MinValue.
        /// </summary>
        public FinalExamSetup(byte i)
        { }
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Exam;

        public string Exam
        {
            get { return _Exam; }
            set { _Exam = value; }
        }

        private string _RegNo;

        public string RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        private DateTime _Date;

        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        private DateTime _Time;

        public DateTime Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        private string _LectureID;

        public string LectureID
        {
            get { return _LectureID; }
            set { _LectureID = value; }
        }
        private string _Type;

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Description;

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        int _OrderBy;

        public int OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        public void Reset()
        {
            ID = 0;
            Exam = "";
            RegNo = "";
            // Date and Time each get their own read of DateTime.Now, so they can differ slightly,
            // and both hold a full local date and time.
            Date = DateTime.Now;
            Time = DateTime.Now;
            LectureID = "";
            Type = "";
            Description = "";    
        }
    }
}
