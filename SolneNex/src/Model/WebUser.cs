/*
 * Holds one web login account: an ID, a registration number, a password, an account type, and sync
 * and status strings. Instance returns a single shared object created lazily under a lock, so
 * values set by one caller stay visible to every other caller until they are overwritten or Reset.
 * The byte constructor makes separate objects.
 */
using System;

namespace SolneNex.Model
{
    //*******Singleton Design pattern ******
    public class WebUser
    {
        private static WebUser _Instance;
        private static readonly object padlock = new object();
        private WebUser()
        {
            
        }
        public static WebUser Instance
        {
            get
            {
                // Both the null check and the creation happen inside the lock, so simultaneous
                // first reads still end up with one shared WebUser.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new WebUser();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// The byte is not read, and the new object has null strings and ID 0 until the caller sets
        /// them.
        /// </summary>
        public WebUser(byte i)
        { }
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _RegNo;

        public string RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }

        private string _Password;

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private string _Type;

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _Sync;

        public string Sync
        {
            get { return _Sync; }
            set { _Sync = value; }
        }

        private string _Status;

        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public void Reset()
        {
            // Reset writes ID as 0 and turns these strings into empty ones rather than null before
            // the shared object is reused.
            ID = 0;
            RegNo = "";
            Password = "";
            Type = "";
            Sync = "";
        }
    }
}
