namespace SolneNex.Model
{
    /// <summary>
    /// One setting of a module, a row of tblSysSettings (columns Module, Settings, Value).
    /// </summary>
    //*******Singleton Design pattern ******
    public class SysSettings
    {
        private static SysSettings _Instance;
        private static readonly object padlock = new object();
        private SysSettings()
        {

        }
        public static SysSettings Instance
        {
            get
            {
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new SysSettings();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public SysSettings(byte i)
        { }
        public string Module { get; set; }
        public string SettingName { get; set; }
        public string SettingValue { get; set; }
    }
}
