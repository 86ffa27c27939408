namespace SolneNex.Model
{
    /// <summary>
    /// A subject category and its place in the transcript order, a row of tblSubjectCategorySetup.
    /// </summary>
    //*******Singleton Design pattern ******
    public class SubjectCategorySetup
    {
        private static SubjectCategorySetup _Instance;
        private static readonly object padlock = new object();
        private SubjectCategorySetup()
        {

        }
        public static SubjectCategorySetup Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new SubjectCategorySetup();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public SubjectCategorySetup(byte i)
        { }
        public int ID { get; set; }
        public string Category { get; set; }
        public int Order { get; set; }
    }
}
