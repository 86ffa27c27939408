/*
 * Holds process-wide static settings that the controllers read to pick their Save and Update
 * paths, plus shared enums. All three types start as None, because None is the enum's zero value.
 */
using TeldaTix.Controller;
using SolneNex.Model;
using rewrini;

namespace TeldaTix.Common
{
    class MC
    {
        public static ManagerType savetype;
        public static ManagerType deletetype;
        public static ManagerType updatetype;

        public MC()
        {

        }
        public static INIFile INI = new INIFile("data/config.ini");
    }

    public enum ManagerType
    {
        None, Type1, Type2, Type3
    }
    public enum MainSections
    {
        /// <summary>
        /// NONE, CHANNEL and LAB all equal 1, so the default section the controllers pass is sent
        /// as byte 1.
        /// </summary>
        NONE = 1,
        CHANNEL = 1,
        LAB = 1,
        OPD = 2,
        THEATER = 5,
        WARD = 6,
        OFFICE = 3,
        PHARMACY = 4,

    }
    

    
    public enum Status { PENDING, APPROVED, REJECTED, ACTIVE, INACTIVE }

    public enum PersonStatus { ACTIVE, INACTIVE }


    public enum ExamType
    {
        FirstAttempt,
        Repeat
    }
}
