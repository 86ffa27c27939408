namespace SolneNex.Model
{
    /// <summary>
    /// A licence record, a row of tblLicense; dates are kept as the text stored there.
    /// </summary>
    //*******Singleton Design pattern ******
    public class License
    {
        private static License _Instance;
        private static readonly object padlock = new object();
        private License()
        {

        }
        public static License Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new License();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public License(byte i)
        { }
        public int ID { get; set; }
        public string ProductID { get; set; }
        public string Serial { get; set; }
        public string Status { get; set; }
        public string InstallDate { get; set; }
        public string ExpireDate { get; set; }
        public string Remain { get; set; }
        public string LastOpen { get; set; }
    }
}
