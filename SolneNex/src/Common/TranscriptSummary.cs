/*
 * Holds one transcript summary row: a section name with an integer average and ECTS value, exposed
 * as plain get/set properties with no checks.
 */
namespace SolneNex.Common
{
    public class TranscriptSummary
    {
        string _Section;
        int _Average;
        int _ECTS;

        public string Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        public int Average
        {
            get { return _Average; }
            set { _Average = value; }
        }

        public int ECTS
        {
            get { return _ECTS; }
            set { _ECTS = value; }
        }
    }
}
