using System;

namespace SolneNex.Model
{
    /// <summary>
    /// A student's transcript with its protocol number, a row of tblTranscript.
    /// </summary>
    //*******Singleton Design pattern ******
    public class Transcript
    {
        private static Transcript _Instance;
        private static readonly object padlock = new object();
        private Transcript()
        {

        }
        public static Transcript Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new Transcript();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public Transcript(byte i)
        { }
        public int ID { get; set; }
        public string ProtocolNo { get; set; }
        public string RegNo { get; set; }
        public DateTime ConferredDate { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime IssueTime { get; set; }
        public string FinalResult { get; set; }
        public string Qualification1 { get; set; }
        public string Qualification2 { get; set; }
        public string Qualification3 { get; set; }
        public string Qualification4 { get; set; }
    }
}
