namespace SolneNex.Model
{
    /// <summary>
    /// A programme, a row of tblProgramSetup.
    /// </summary>
    //*******Singleton Design pattern ******
    public class ProgramSetup
    {
        private static ProgramSetup _Instance;
        private static readonly object padlock = new object();
        private ProgramSetup()
        {

        }
        public static ProgramSetup Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new ProgramSetup();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public ProgramSetup(byte i)
        { }
        public int ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Note { get; set; }
        public string RefProgram { get; set; }
        public string Status { get; set; }
        public string Sync { get; set; }
    }
}
