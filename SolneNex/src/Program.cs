/*
 * Holds the application's shared state as static fields of one class. It keeps single instances of
 * each form, plus dialogs, a data set, image lists, settings readers and license objects, along
 * with scratch values that forms read and write in turn. All initializers run once, when the type
 * is first initialized, in the order written, so the INI reader exists before the registry path is
 * built from it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obnodex;
using SolneNex.Forms;
using FoxLearn.License;
namespace SolneNex
{
    class MC
    {
        public static KeyValuesClass KeyV;
        /// <summary>
        /// Instances carry nothing; every member is static, so all callers share the same objects.
        /// </summary>
        public MC()
        {
        }
        /// <summary>
        /// Each form here is created once and reused, so state left on a form persists between
        /// showings.
        /// </summary>
        public static Main Mainf = new Main();
        /// <summary>
        /// Has no initializer, so it stays null until assigned, like KeyV.
        /// </summary>
        public static KeyManager KeyM;

        public static Login log = new Login();
        public static UserMng usm = new UserMng();
        public static Company comp = new Company();
        public static Activation avt = new Activation();
        public static frmReportViwer rw = new frmReportViwer();
        public static frmApplicationForm appform = new frmApplicationForm();
        public static frmApplicationApprove appapr = new frmApplicationApprove();
        public static frmLecture lec = new frmLecture();
        public static frmLectureAssign lecasgn = new frmLectureAssign();
        public static frmChangePW cpw = new frmChangePW();
        /// <summary>
        /// One shared worker can run only one job at a time; calling RunWorkerAsync while it is
        /// busy throws.
        /// </summary>
        public static System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
        public static DataSet1 ds = new DataSet1();
        public static ImageList imglist = new ImageList();
        public static ImageList imglist30 = new ImageList();
        public static ErrorDialog.Error Errd = new ErrorDialog.Error();
        public static Tnum.AccDoub txtvali = new Tnum.AccDoub();
        public static rewrini.INIFile INI = new rewrini.INIFile("data/config.ini");
        /// <summary>
        /// Must stay below INI: static initializers run top to bottom, and the registry key path
        /// appends the PRO section's value read from the config file.
        /// </summary>
        public static RegInfo.AccessReg Reg = new RegInfo.AccessReg(@"SOFTWARE\Mivetec\" + INI.Read("PRO", "value"));
        /// <summary>
        /// These shared lists keep their contents across forms until cleared.
        /// </summary>
        public static List<Control> ctrl = new List<Control>();
        public static List<string> strlist = new List<string>();
        public static int _ep = 0;
        public static string _un = "Norvinix";
        public static byte _au = 1;
        public static string _pass = "";
        public static string _client = "ABC";
        public static string _getval = "";
        public static byte _isa = 0;
        public static byte _st = 0;
        public static string _av = "";
        public static string _data = "";
        public static bool _status = false;
        public static int _x = 0;
        public static int _y = 0;
        public static int _z = 0;
        public static double _DR = 0;
        public static double _CR = 0;
        public static double _TOT = 0;
        public static double _Mark = 0;
        public static double _ECTS = 0;
        public static List<Microsoft.Reporting.WinForms.ReportParameter> rpp = new List<Microsoft.Reporting.WinForms.ReportParameter>();
        public static System.Windows.Forms.AutoCompleteStringCollection autocom = new System.Windows.Forms.AutoCompleteStringCollection();
        public static System.Windows.Forms.AutoCompleteStringCollection autocom2 = new System.Windows.Forms.AutoCompleteStringCollection();
        public static System.Windows.Forms.AutoCompleteStringCollection autocom3 = new System.Windows.Forms.AutoCompleteStringCollection();
        public static OpenFileDialog opd = new OpenFileDialog();
        /// <summary>
        /// Starts null until image bytes are assigned.
        /// </summary>
        public static byte[] imgbt = null;
        public static Forms.Common CMM = new Forms.Common();
        public static int ProductID = 2;
        /// <summary>
        /// Without an initializer, this enum field starts at its zero value.
        /// </summary>
        public static Common.ManagerType updatetype;
        public static List<Model.SysSettings> _Sys = new List<Model.SysSettings>();

        public static LicenseInfo Keylic = new LicenseInfo();
    }
}
