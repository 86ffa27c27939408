namespace SolneNex.Model
{
    /// <summary>
    /// A subject with its category and ECTS credits, a row of tblSubjectSetup.
    /// </summary>
    //*******Singleton Design pattern ******
    public class SubjectSetup
    {
        private static SubjectSetup _Instance;
        private static readonly object padlock = new object();
        private SubjectSetup()
        {

        }
        public static SubjectSetup Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new SubjectSetup();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public SubjectSetup(byte i)
        { }
        public string SubjectCode { get; set; }
        public string Subject { get; set; }
        public string Category { get; set; }
        public int ECTS { get; set; }
        public string RefSubjectCode { get; set; }
    }
}
