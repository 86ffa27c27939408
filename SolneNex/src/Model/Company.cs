namespace SolneNex.Model
{
    /// <summary>
    /// The company record, a row of tblCompany; Logo holds the image bytes.
    /// </summary>
    //*******Singleton Design pattern ******
    public class Company
    {
        private static Company _Instance;
        private static readonly object padlock = new object();
        private Company()
        {

        }
        public static Company Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new Company();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public Company(byte i)
        { }
        public int ID { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string Tel { get; set; }
        public byte[] Logo { get; set; }
        public string Address2 { get; set; }
        public string Web { get; set; }
        public string Email { get; set; }
    }
}
