/*
 * Carries one staff member's profile: identifiers such as RegNo, NIC and Passport, name and title,
 * contact details, designation and department, personal and church details, a Status value from
 * SolneNex.Common and a sync string. Instance gives one shared, lazily created object. Because
 * every caller receives that same object, values set by one part of the program stay visible
 * elsewhere until another write or a Reset replaces them. Reset brings the record to a blank,
 * active state. The byte constructor makes separate objects whose fields start at language
 * defaults.
 */
using System;
using SolneNex.Common;

namespace SolneNex.Model
{
    //*******Singleton Design pattern ******
    public class Staff 
    {
        private static Staff _Instance;
        private static readonly object padlock = new object();
        private Staff()
        {
            
        }
        public static Staff Instance
        {
            get
            {
                // The lock covers both the null test and the construction, so only one shared
                // Staff is ever created, even when first requests arrive on several threads at
                // once.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new Staff();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// The byte is not stored. An object built here starts with null strings, ID 0, DOB at
        /// DateTime.MinValue and Status at the enum's zero value, which differs from the state
        /// Reset produces.
        /// </summary>
        public Staff(byte i)
        {}
        private int _ID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Type;

        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private string _RegNo;

        public string RegNo
        {
            get { return _RegNo; }
            set { _RegNo = value; }
        }
        private string _Title;

        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }
        private string _Surname;

        public string Surname
        {
            get { return _Surname; }
            set { _Surname = value; }
        }
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Address;

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }
        private string _Designation;

        public string Designation
        {
            get { return _Designation; }
            set { _Designation = value; }
        }
        private string _Mobile;

        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        private string _ResidanceTel;

        public string ResidanceTel
        {
            get { return _ResidanceTel; }
            set { _ResidanceTel = value; }
        }
        private string _Fax;

        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        private string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private string _DeviceID;

        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }
        private string _Nationality;

        public string Nationality
        {
            get { return _Nationality; }
            set { _Nationality = value; }
        }
        /// <summary>
        /// DOB is a value type, so it can never be null; a record always carries some date here,
        /// even when no birth date is known.
        /// </summary>
        private DateTime _DOB;

        public DateTime DOB
        {
            get { return _DOB; }
            set { _DOB = value; }
        }
        private string _Web;

        public string Web
        {
            get { return _Web; }
            set { _Web = value; }
        }

        private string _NIC;

        public string NIC
        {
            get { return _NIC; }
            set { _NIC = value; }
        }

        private string _Passport;

        public string Passport
        {
            get { return _Passport; }
            set { _Passport = value; }
        }
        private string _CivilStatus;

        public string CivilStatus
        {
            get { return _CivilStatus; }
            set { _CivilStatus = value; }
        }
        private string _Department;

        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        private string _Congregation;

        public string Congregation
        {
            get { return _Congregation; }
            set { _Congregation = value; }
        }
       
        private string _Province;

        public string Province
        {
            get { return _Province; }
            set { _Province = value; }
        }
        private string _Diocese;

        public string Diocese
        {
            get { return _Diocese; }
            set { _Diocese = value; }
        }
        private string _Religion;

        public string Religion
        {
            get { return _Religion; }
            set { _Religion = value; }
        }   
        /// <summary>
        /// This Status is a typed enum from SolneNex.Common, unlike the string Status in
        /// LectureAssign and WebUser, so assignments take enum members or explicit casts.
        /// </summary>
        private Status _Status;

        public Status Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        private string _Sync;

        public string Sync
        {
            get { return _Sync; }
            set { _Sync = value; }
        }

        public void Reset()
        {
            ID = 0;
            Type = "";
            RegNo = "";
            Title = "";
            Surname = "";
            Name = "";
            Address = "";
            Designation = "";
            Mobile = "";
            ResidanceTel = "";
            Fax = "";
            Email = "";
            DeviceID = "";
            Nationality = "";
            // DOB cannot be left blank, so Reset stores the current local date and time; a reset
            // record shows today as its date of birth until it is filled in.
            DOB = DateTime.Now;
            Web = "";
            NIC = "";
            Passport = "";
            CivilStatus = "";
            Department = "";
            Congregation = "";
            Province = "";
            Diocese = "";
            Religion = "";
            // Reset sets ACTIVE explicitly, so a reset record is active no matter which member the
            // enum's zero value is.
            Status = Status.ACTIVE;
            Sync = "";
        }
    }
}
