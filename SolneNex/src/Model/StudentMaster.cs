/*
 * Holds one registered student's details as plain settable properties, either in the single shared
 * object returned by Instance or in separate records made with the byte constructor. Code outside
 * the class can only get a new object through the byte constructor, since the parameterless one is
 * private. Instance builds its object on first read and returns that same object afterwards.
 * Because that object is mutable, a value any caller writes through Instance is seen by every
 * other caller.
 */
using System;
using SolneNex.Common;

namespace SolneNex.Model
{
    /// <summary>
    /// A registered student, a row of tblStudentMaster; the fields follow StudentApplication.
    /// </summary>
    //*******Singleton Design pattern ******
    public class StudentMaster
    {
        /// <summary>
        /// Stays null until Instance is first read; nothing here resets it.
        /// </summary>
        private static StudentMaster _Instance;
        private static readonly object padlock = new object();
        private StudentMaster()
        {

        }
        public static StudentMaster Instance
        {
            get
            {
                // Locking on every read stops two threads from both seeing null and each creating
                // an object. The lock guards only the creation, not later property writes.
                lock (padlock)
                {
                    if (_Instance == null)
                        _Instance = new StudentMaster();
                    return _Instance;
                }
            }
        }
        /// <summary>
        /// Any byte gives a separate record; the value is not read.
        /// </summary>
        public StudentMaster(byte i)
        { }
        public int ID { get; set; }
        /// <summary>
        /// A DateTime left unset stays DateTime.MinValue, not null.
        /// </summary>
        public DateTime RegDate { get; set; }
        public string AppNo { get; set; }
        public string RegNo { get; set; }
        public string AcademicYear { get; set; }
        public string ProgarmCode { get; set; }
        public string SureName { get; set; }
        public string Name { get; set; }
        public DateTime DOB { get; set; }
        public string Country { get; set; }
        public string NIC { get; set; }
        public string Address { get; set; }
        public string TelHome { get; set; }
        public string TelMobile { get; set; }
        public string Email { get; set; }
        public string Diocese { get; set; }
        public string Marital { get; set; }
        public string OLYear { get; set; }
        public string OLAdmissionNo { get; set; }
        public string English { get; set; }
        public string Maths { get; set; }
        public string Science { get; set; }
        public string Language { get; set; }
        public string ALYear { get; set; }
        public string ALAdmissionNo { get; set; }
        public string Section { get; set; }
        public string ALResult { get; set; }
        public string CerIn { get; set; }
        public string CerYear { get; set; }
        public string CerIns { get; set; }
        public string DipIn { get; set; }
        public string DipYear { get; set; }
        public string DipIns { get; set; }
        public string DegIn { get; set; }
        public string DegYear { get; set; }
        public string DegIns { get; set; }
        public string Department { get; set; }
        public string Organization { get; set; }
        public string Designation { get; set; }
        public string Duration { get; set; }
        public string Semester { get; set; }
        public string Month { get; set; }
        public string Total { get; set; }
        public string RefID { get; set; }
        /// <summary>
        /// An unset Status holds the enum's zero value.
        /// </summary>
        public PersonStatus Status { get; set; }
        public string Sync { get; set; }
    }
}
