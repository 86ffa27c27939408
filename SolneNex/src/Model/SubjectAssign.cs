namespace SolneNex.Model
{
    /// <summary>
    /// A subject assigned to a semester of an academic year, a row of tblSubjectAssign.
    /// </summary>
    //*******Singleton Design pattern ******
    public class SubjectAssign
    {
        private static SubjectAssign _Instance;
        private static readonly object padlock = new object();
        private SubjectAssign()
        {

        }
        public static SubjectAssign Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new SubjectAssign();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public SubjectAssign(byte i)
        { }
        public string SubjectCode { get; set; }
        public string Semester { get; set; }
    }
}
