namespace SolneNex.Model
{
    /// <summary>
    /// One numbered semester (No, Type) of a programme's academic year, a row of tblAcademicYearSemester.
    /// </summary>
    //*******Singleton Design pattern ******
    public class AcademicYearSemester
    {
        private static AcademicYearSemester _Instance;
        private static readonly object padlock = new object();
        private AcademicYearSemester()
        {

        }
        public static AcademicYearSemester Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new AcademicYearSemester();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public AcademicYearSemester(byte i)
        { }
        public int ID { get; set; }
        public string ProgramCode { get; set; }
        public string Year { get; set; }
        public int No { get; set; }
        public string Type { get; set; }
        public string Status { get; set; }
        public string Sync { get; set; }
    }
}
