/*
 * Static MySQL write helpers. Each method clears the shared _para list and adds one MySqlParameter
 * per argument, named @p1, @p2 and so on. It then passes a fixed INSERT, UPDATE or DELETE text
 * together with that list to exq.InsertUpdate. MySqlParameter values are bound by name, so the
 * order they are added in does not matter, but every name the SQL uses must be in the list.
 * Because all methods share the one list, calls must run one after another. The readers, executor,
 * grid filler, combo loader and LastNo helper are static instances created on first use of the
 * class, and SetLabel lets worker threads update a label.
 */
using Mysqldr;
using MysqlExecute;
using MysqlFillGrid;
using MysqlLoadcbo;
using MysqlLoadLNo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace SolneNex.Forms
{
    /// <summary>
    /// Static holder for the shared readers, executor, grid filler, combo loader and the single
    /// parameter list that every write method below builds its statement from.
    /// </summary>
    class CMD
    {
        #region Global desclarations
        /// <summary>
        /// This reader and dr2 to dr4 are four separate Datareader objects. Each is created once,
        /// when the class is first touched, and is shared by every caller.
        /// </summary>
        public static Datareader dr = new Datareader();
        public static Datareader dr2 = new Datareader();
        public static Datareader dr3 = new Datareader();
        public static Datareader dr4 = new Datareader();
        /// <summary>
        /// Every write method in this class sends its statement through this one executor.
        /// </summary>
        public static EXecute exq = new EXecute();
        public static FillDataGrid fg = new FillDataGrid();
        public static LastNo LNo = new LastNo();
        public static LoadCombo Lc = new LoadCombo();
        /// <summary>
        /// One list is shared by every method. Each method clears it and then refills it, so two
        /// calls must never run at the same time, for example from two threads. A second call would
        /// wipe or mix the first call's parameters before they are executed.
        /// </summary>
        public static List<MySqlParameter> _para = new List<MySqlParameter>();
        /// <summary>
        /// Typed as Blob from the start, so its Value can hold raw bytes. Of the methods here, only
        /// tblCompanyInsert assigns it, and only when the logo is not null.
        /// </summary>
        public static MySqlParameter _imgPara = new MySqlParameter("?", MySqlDbType.Blob);
        #endregion
        #region Thread_delegate
        /// <summary>
        /// The signature matches SetLabel, so SetLabel itself can be wrapped and marshalled through
        /// Invoke.
        /// </summary>
        private delegate void SetLabelCallback(Label label, string text);
        /// <summary>
        /// Sets a label's text from any thread. A call from a worker thread is re-sent to the
        /// thread that owns the label, because Windows Forms controls may only be touched from that
        /// thread.
        /// </summary>
        public static void SetLabel(Label label, string text)
        {
            // InvokeRequired is true when the caller is not on the label's UI thread.
            if (label.InvokeRequired)
            {
                // The delegate points back to SetLabel. When it runs again on the UI thread,
                // InvokeRequired is false and the else branch sets the text.
                SetLabelCallback d = new SetLabelCallback(SetLabel);
                // Invoke blocks the worker until the UI thread has run SetLabel again, so the text
                // is in place when this call returns.
                label.Invoke(d, new object[] { label, text });
            }
            else
            {
                label.Text = text;
                // Refresh repaints the label at once, so the new text shows even while the UI
                // thread stays busy in a long loop.
                label.Refresh();
            }
        }
        #endregion
        public static void tblapplicationInsert(string _AppNo, string _AcdYear, string _Degree, string _SName, string _Name, string _DOB, string _Country, string _NIC, string _Address, string _TelHome, string _TelMobile, string _Email, string _Diocese, string _Marital, string _Status, string _Image, string _Date)
        {
            // Clearing first is required because the list still holds the previous call's
            // parameters.
            _para.Clear();
            // Each @pN here matches the Nth column named in the INSERT, so adding a column means
            // adding a parameter with the next number and changing both the column list and the
            // VALUES list.
            _para.Add(new MySqlParameter("@p1", _AppNo));
            _para.Add(new MySqlParameter("@p2", _AcdYear));
            _para.Add(new MySqlParameter("@p3", _Degree));
            _para.Add(new MySqlParameter("@p4", _SName));
            _para.Add(new MySqlParameter("@p5", _Name));
            _para.Add(new MySqlParameter("@p6", _DOB));
            _para.Add(new MySqlParameter("@p7", _Country));
            _para.Add(new MySqlParameter("@p8", _NIC));
            _para.Add(new MySqlParameter("@p9", _Address));
            _para.Add(new MySqlParameter("@p10", _TelHome));
            _para.Add(new MySqlParameter("@p11", _TelMobile));
            _para.Add(new MySqlParameter("@p12", _Email));
            _para.Add(new MySqlParameter("@p13", _Diocese));
            _para.Add(new MySqlParameter("@p14", _Marital));
            _para.Add(new MySqlParameter("@p15", _Status));
            _para.Add(new MySqlParameter("@p16", _Image));
            _para.Add(new MySqlParameter("@p17", _Date));
            // The shared _para object is passed itself, not a copy. The next write method clears
            // and refills that same list.
            exq.InsertUpdate("INSERT INTO tblapplication(AppNo,AcdYear,Degree,SName,Name,DOB,Country,NIC,Address,TelHome,TelMobile,Email,Diocese,Marital,Status,Image,Date) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17)", _para);
        }
        /// <summary>
        /// A row is chosen when either its AppNo or its RefID matches, and AppNo is also rewritten.
        /// For example, with AppNo "A2" and RefID "R9", a row holding AppNo "A1" and RefID "R9"
        /// matches through RefID and ends up with AppNo "A2".
        /// </summary>
        public static void tblapplicationUpdate(string _AcdYear, string _Degree, string _SName, string _Name, string _DOB, string _Country, string _NIC, string _Address, string _TelHome, string _TelMobile, string _Email, string _Diocese, string _Marital, string _AppNo, string _RefID)
        {
            // The SET part starts at AcdYear, so @p1 here fills a different column than @p1 in
            // tblapplicationInsert, where it holds AppNo.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _AcdYear));
            _para.Add(new MySqlParameter("@p2", _Degree));
            _para.Add(new MySqlParameter("@p3", _SName));
            _para.Add(new MySqlParameter("@p4", _Name));
            _para.Add(new MySqlParameter("@p5", _DOB));
            _para.Add(new MySqlParameter("@p6", _Country));
            _para.Add(new MySqlParameter("@p7", _NIC));
            _para.Add(new MySqlParameter("@p8", _Address));
            _para.Add(new MySqlParameter("@p9", _TelHome));
            _para.Add(new MySqlParameter("@p10", _TelMobile));
            _para.Add(new MySqlParameter("@p11", _Email));
            _para.Add(new MySqlParameter("@p12", _Diocese));
            _para.Add(new MySqlParameter("@p13", _Marital));
            // The names skip @p14. Only a name that matches the SQL text gets bound, so a
            // renumbering must change both places together.
            _para.Add(new MySqlParameter("@p15", _AppNo));
            // @p16 appears only in the WHERE part; it decides which rows match but is never
            // written.
            _para.Add(new MySqlParameter("@p16", _RefID));
            // LIKE treats % and _ in the argument as wildcards, so a key holding either character
            // can match and update more than one row. The same applies to every LIKE filter in
            // this class.
            exq.InsertUpdate("UPDATE tblapplication SET AcdYear=@p1, Degree=@p2, SName=@p3, Name=@p4, DOB=@p5, Country=@p6, NIC=@p7, Address=@p8, TelHome=@p9, TelMobile=@p10, Email=@p11, Diocese=@p12, Marital=@p13, AppNo=@p15 WHERE AppNo LIKE @p15 OR RefID LIKE @p16 ", _para);
        }
        /// <summary>
        /// Changes only the Status of the applications whose AppNo matches.
        /// </summary>
        public static void tblApplicationUpdate(string _Status, string _AppNo)
        {
            // This method differs from tblapplicationUpdate only by its capital A. C# names are
            // case-sensitive, so both exist side by side, and a call picks the one whose name and
            // argument count match.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _Status));
            _para.Add(new MySqlParameter("@p2", _AppNo));
            exq.InsertUpdate("UPDATE tblapplication SET Status=@p1 WHERE AppNo LIKE @p2 ", _para);
        }
        /// <summary>
        /// The row is found by its ID column, not by AppNo, so the caller needs the row's key
        /// rather than the application number that the update methods use.
        /// </summary>
        public static void tblapplicationDelete(string _ID)
        {
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _ID));
            // Removes the application row only. Its matching tblapplicationexinfo row is not
            // touched here.
            exq.InsertUpdate("DELETE FROM tblapplication WHERE ID LIKE @p1 ", _para);
        }
        /// <summary>
        /// Stores the qualification and work details for an application, keyed by AppNo.
        /// </summary>
        public static void tblapplicationexinfoInsert(string _AppNo, string _OLYear, string _OLAdmitionNo, string _English, string _Maths, string _Science, string _Language, string _ALYear, string _ALAdmitionNo, string _Secton, string _ALRslt, string _CerIn, string _CerYear, string _CerInst, string _DipIn, string _DipYear, string _DipInst, string _DegIn, string _DegYear, string _DegInst, string _Department, string _Organization, string _Designation, string _Duration, string _Semester, string _Month, string _Total)
        {
            // There are 27 values, and @pN is the Nth column in the INSERT. The application is
            // linked only through the AppNo text in @p1.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _AppNo));
            _para.Add(new MySqlParameter("@p2", _OLYear));
            _para.Add(new MySqlParameter("@p3", _OLAdmitionNo));
            _para.Add(new MySqlParameter("@p4", _English));
            _para.Add(new MySqlParameter("@p5", _Maths));
            _para.Add(new MySqlParameter("@p6", _Science));
            _para.Add(new MySqlParameter("@p7", _Language));
            _para.Add(new MySqlParameter("@p8", _ALYear));
            _para.Add(new MySqlParameter("@p9", _ALAdmitionNo));
            _para.Add(new MySqlParameter("@p10", _Secton));
            _para.Add(new MySqlParameter("@p11", _ALRslt));
            _para.Add(new MySqlParameter("@p12", _CerIn));
            _para.Add(new MySqlParameter("@p13", _CerYear));
            _para.Add(new MySqlParameter("@p14", _CerInst));
            _para.Add(new MySqlParameter("@p15", _DipIn));
            _para.Add(new MySqlParameter("@p16", _DipYear));
            _para.Add(new MySqlParameter("@p17", _DipInst));
            _para.Add(new MySqlParameter("@p18", _DegIn));
            _para.Add(new MySqlParameter("@p19", _DegYear));
            _para.Add(new MySqlParameter("@p20", _DegInst));
            _para.Add(new MySqlParameter("@p21", _Department));
            _para.Add(new MySqlParameter("@p22", _Organization));
            _para.Add(new MySqlParameter("@p23", _Designation));
            _para.Add(new MySqlParameter("@p24", _Duration));
            _para.Add(new MySqlParameter("@p25", _Semester));
            _para.Add(new MySqlParameter("@p26", _Month));
            _para.Add(new MySqlParameter("@p27", _Total));
            exq.InsertUpdate("INSERT INTO tblapplicationexinfo(AppNo,OLYear,OLAdmitionNo,English,Maths,Science,Language,ALYear,ALAdmitionNo,Secton,ALRslt,CerIn,CerYear,CerInst,DipIn,DipYear,DipInst,DegIn,DegYear,DegInst,Department,Organization,Designation,Duration,Semester,Month,Total) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27)", _para);
        }
        /// <summary>
        /// This follows the same matching rule as tblapplicationUpdate. A row is chosen by AppNo or
        /// RefID, and a row matched through RefID has its AppNo replaced by _AppNo.
        /// </summary>
        public static void tblapplicationexinfoUpdate(string _OLYear, string _OLAdmitionNo, string _English, string _Maths, string _Science, string _Language, string _ALYear, string _ALAdmitionNo, string _Secton, string _ALRslt, string _CerIn, string _CerYear, string _CerInst, string _DipIn, string _DipYear, string _DipInst, string _DegIn, string _DegYear, string _DegInst, string _Department, string _Organization, string _Designation, string _Duration, string _Semester, string _Month, string _Total, string _AppNo, string _RefID)
        {
            _para.Clear();
            // Each column keeps the number it has in tblapplicationexinfoInsert (OLYear is @p2 in
            // both), which is why this list starts at @p2.
            _para.Add(new MySqlParameter("@p2", _OLYear));
            _para.Add(new MySqlParameter("@p3", _OLAdmitionNo));
            _para.Add(new MySqlParameter("@p4", _English));
            _para.Add(new MySqlParameter("@p5", _Maths));
            _para.Add(new MySqlParameter("@p6", _Science));
            _para.Add(new MySqlParameter("@p7", _Language));
            _para.Add(new MySqlParameter("@p8", _ALYear));
            _para.Add(new MySqlParameter("@p9", _ALAdmitionNo));
            _para.Add(new MySqlParameter("@p10", _Secton));
            _para.Add(new MySqlParameter("@p11", _ALRslt));
            _para.Add(new MySqlParameter("@p12", _CerIn));
            _para.Add(new MySqlParameter("@p13", _CerYear));
            _para.Add(new MySqlParameter("@p14", _CerInst));
            _para.Add(new MySqlParameter("@p15", _DipIn));
            _para.Add(new MySqlParameter("@p16", _DipYear));
            _para.Add(new MySqlParameter("@p17", _DipInst));
            _para.Add(new MySqlParameter("@p18", _DegIn));
            _para.Add(new MySqlParameter("@p19", _DegYear));
            _para.Add(new MySqlParameter("@p20", _DegInst));
            _para.Add(new MySqlParameter("@p21", _Department));
            _para.Add(new MySqlParameter("@p22", _Organization));
            _para.Add(new MySqlParameter("@p23", _Designation));
            _para.Add(new MySqlParameter("@p24", _Duration));
            _para.Add(new MySqlParameter("@p25", _Semester));
            _para.Add(new MySqlParameter("@p26", _Month));
            _para.Add(new MySqlParameter("@p27", _Total));
            // @p1 is added last but is still bound by name to both the SET and the WHERE part.
            _para.Add(new MySqlParameter("@p1", _AppNo));
            // @p28 has no column in the insert. It is used only to match RefID in the WHERE part.
            _para.Add(new MySqlParameter("@p28", _RefID));
            exq.InsertUpdate("UPDATE tblapplicationexinfo SET OLYear=@p2, OLAdmitionNo=@p3, English=@p4, Maths=@p5, Science=@p6, Language=@p7, ALYear=@p8, ALAdmitionNo=@p9, Secton=@p10, ALRslt=@p11, CerIn=@p12, CerYear=@p13, CerInst=@p14, DipIn=@p15, DipYear=@p16, DipInst=@p17, DegIn=@p18, DegYear=@p19, DegInst=@p20, Department=@p21, Organization=@p22, Designation=@p23, Duration=@p24, Semester=@p25, Month=@p26, Total=@p27, AppNo=@p1 WHERE AppNo LIKE @p1 OR RefID LIKE @p28 ", _para);
        }
        /// <summary>
        /// Creates a student registration that copies the applicant's personal details, along with
        /// the registration number, the completion date and the Sync flag.
        /// </summary>
        public static void tblstudentregstrationInsert(string _RegNo, string _AppNo, string _AcadamicYear, string _Degree, string _SName, string _Name, string _DOB, string _Country, string _NIC, string _Addrs, string _TelHome, string _TelMobile, string _Email, string _Diocese, string _Marital, string _Status, string _Image, string _Date, string _CompleteDate, string _Sync)
        {
            // There are 20 values. _Addrs goes into the Address column. Sync comes from the
            // caller, not from a fixed value, so the caller decides whether a new row starts as
            // synced.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _RegNo));
            _para.Add(new MySqlParameter("@p2", _AppNo));
            _para.Add(new MySqlParameter("@p3", _AcadamicYear));
            _para.Add(new MySqlParameter("@p4", _Degree));
            _para.Add(new MySqlParameter("@p5", _SName));
            _para.Add(new MySqlParameter("@p6", _Name));
            _para.Add(new MySqlParameter("@p7", _DOB));
            _para.Add(new MySqlParameter("@p8", _Country));
            _para.Add(new MySqlParameter("@p9", _NIC));
            _para.Add(new MySqlParameter("@p10", _Addrs));
            _para.Add(new MySqlParameter("@p11", _TelHome));
            _para.Add(new MySqlParameter("@p12", _TelMobile));
            _para.Add(new MySqlParameter("@p13", _Email));
            _para.Add(new MySqlParameter("@p14", _Diocese));
            _para.Add(new MySqlParameter("@p15", _Marital));
            _para.Add(new MySqlParameter("@p16", _Status));
            _para.Add(new MySqlParameter("@p17", _Image));
            _para.Add(new MySqlParameter("@p18", _Date));
            _para.Add(new MySqlParameter("@p19", _CompleteDate));
            _para.Add(new MySqlParameter("@p20", _Sync));
            // The column order here differs from tblapplication: RegNo comes first, and
            // CompleteDate and Sync are added at the end.
            exq.InsertUpdate("INSERT INTO tblstudentregstration(RegNo,AppNo,AcadamicYear,Degree,SName,Name,DOB,Country,NIC,Address,TelHome,TelMobile,Email,Diocese,Marital,Status,Image,Date,CompleteDate,Sync) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20)", _para);
        }
        /// <summary>
        /// A row is changed only when both RegNo and AppNo match. Image, Date and CompleteDate are
        /// left unchanged.
        /// </summary>
        public static void tblstudentregstrationUpdate(string _DID, string _AcadamicYear, string _Degree, string _SName, string _Name, string _DOB, string _Country, string _NIC, string _Addrs, string _TelHome, string _TelMobile, string _Email, string _Diocese, string _Marital, string _Status, string _Sync, string _RegNo, string _AppNo)
        {
            // @p18 is added first but is used at the end of SET, which works because names, not
            // positions, pair each value with its marker. The numbers do not mean the same columns
            // as in the insert; there @p18 is Date, here it is DID.
            _para.Clear();
            _para.Add(new MySqlParameter("@p18", _DID));
            _para.Add(new MySqlParameter("@p3", _AcadamicYear));
            _para.Add(new MySqlParameter("@p4", _Degree));
            _para.Add(new MySqlParameter("@p5", _SName));
            _para.Add(new MySqlParameter("@p6", _Name));
            _para.Add(new MySqlParameter("@p7", _DOB));
            _para.Add(new MySqlParameter("@p8", _Country));
            _para.Add(new MySqlParameter("@p9", _NIC));
            _para.Add(new MySqlParameter("@p10", _Addrs));
            _para.Add(new MySqlParameter("@p11", _TelHome));
            _para.Add(new MySqlParameter("@p12", _TelMobile));
            _para.Add(new MySqlParameter("@p13", _Email));
            _para.Add(new MySqlParameter("@p14", _Diocese));
            _para.Add(new MySqlParameter("@p15", _Marital));
            _para.Add(new MySqlParameter("@p16", _Status));
            _para.Add(new MySqlParameter("@p17", _Sync));
            // @p1 and @p2 appear only in the WHERE part, so RegNo and AppNo are match keys and are
            // never rewritten by this method.
            _para.Add(new MySqlParameter("@p1", _RegNo));
            _para.Add(new MySqlParameter("@p2", _AppNo));
            exq.InsertUpdate("UPDATE tblstudentregstration SET DID=@p18, AcadamicYear=@p3, Degree=@p4, SName=@p5, Name=@p6, DOB=@p7, Country=@p8, NIC=@p9, Address=@p10, TelHome=@p11, TelMobile=@p12, Email=@p13, Diocese=@p14, Marital=@p15, Status=@p16, Sync=@p17 WHERE RegNo LIKE @p1 AND  AppNo LIKE @p2", _para);
        }
        /// <summary>
        /// Sets only the completion date. Every registration whose RegNo matches is changed.
        /// </summary>
        public static void tblstudentregstrationUpdate(string _CompleteDate, string _RegNo)
        {
            // This overload is picked over the 18-argument one purely by its two arguments. Both
            // take strings, so a call with two strings always lands here.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _CompleteDate));
            _para.Add(new MySqlParameter("@p2", _RegNo));
            exq.InsertUpdate("UPDATE tblstudentregstration SET CompleteDate=@p1 WHERE RegNo LIKE @p2", _para);
        }
        /// <summary>
        /// Stores the qualification details for a registered student, keyed by RegNo.
        /// </summary>
        public static void tblstudentregstrationexinfoInsert(string _RegNo, string _OLYear, string _OLAdmitionNo, string _Eng, string _Maths, string _Science, string _Language, string _ALYear, string _ALAdmitionNo, string _Secton, string _ALRslt, string _CerIn, string _CerYear, string _CerInst, string _DipIn, string _DipYear, string _DipInst, string _DegIn, string _DegYear, string _DegInst, string _Dep, string _Org, string _Desig, string _Duration, string _Semstr, string _Month, string _Tot, string _Sync)
        {
            // There are 28 values. Short argument names map to full column names: _Eng to English,
            // _Dep to Department, _Org to Organization, _Desig to Designation, _Semstr to Semester
            // and _Tot to Total. Sync is @p28.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _RegNo));
            _para.Add(new MySqlParameter("@p2", _OLYear));
            _para.Add(new MySqlParameter("@p3", _OLAdmitionNo));
            _para.Add(new MySqlParameter("@p4", _Eng));
            _para.Add(new MySqlParameter("@p5", _Maths));
            _para.Add(new MySqlParameter("@p6", _Science));
            _para.Add(new MySqlParameter("@p7", _Language));
            _para.Add(new MySqlParameter("@p8", _ALYear));
            _para.Add(new MySqlParameter("@p9", _ALAdmitionNo));
            _para.Add(new MySqlParameter("@p10", _Secton));
            _para.Add(new MySqlParameter("@p11", _ALRslt));
            _para.Add(new MySqlParameter("@p12", _CerIn));
            _para.Add(new MySqlParameter("@p13", _CerYear));
            _para.Add(new MySqlParameter("@p14", _CerInst));
            _para.Add(new MySqlParameter("@p15", _DipIn));
            _para.Add(new MySqlParameter("@p16", _DipYear));
            _para.Add(new MySqlParameter("@p17", _DipInst));
            _para.Add(new MySqlParameter("@p18", _DegIn));
            _para.Add(new MySqlParameter("@p19", _DegYear));
            _para.Add(new MySqlParameter("@p20", _DegInst));
            _para.Add(new MySqlParameter("@p21", _Dep));
            _para.Add(new MySqlParameter("@p22", _Org));
            _para.Add(new MySqlParameter("@p23", _Desig));
            _para.Add(new MySqlParameter("@p24", _Duration));
            _para.Add(new MySqlParameter("@p25", _Semstr));
            _para.Add(new MySqlParameter("@p26", _Month));
            _para.Add(new MySqlParameter("@p27", _Tot));
            _para.Add(new MySqlParameter("@p28", _Sync));
            exq.InsertUpdate("INSERT INTO tblstudentregstrationexinfo(RegNo,OLYear,OLAdmitionNo,English,Maths,Science,Language,ALYear,ALAdmitionNo,Secton,ALRslt,CerIn,CerYear,CerInst,DipIn,DipYear,DipInst,DegIn,DegYear,DegInst,Department,Organization,Designation,Duration,Semester,Month,Total,Sync) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27,@p28)", _para);
        }
        /// <summary>
        /// Overwrites every qualification column for the matching RegNo, including Sync.
        /// </summary>
        public static void tblstudentregstrationexinfoUpdate(string _OLYear, string _OLAdmitionNo, string _Eng, string _Maths, string _Science, string _Language, string _ALYear, string _ALAdmitionNo, string _Secton, string _ALRslt, string _CerIn, string _CerYear, string _CerInst, string _DipIn, string _DipYear, string _DipInst, string _DegIn, string _DegYear, string _DegInst, string _Dep, string _Org, string _Desig, string _Duration, string _Semstr, string _Month, string _Tot, string _Sync, string _RegNo)
        {
            // Rows are matched by RegNo only, through @p29. Unlike the applicant qualification
            // update, there is no RefID alternative and RegNo is not rewritten.
            _para.Clear();
            _para.Add(new MySqlParameter("@p2", _OLYear));
            _para.Add(new MySqlParameter("@p3", _OLAdmitionNo));
            _para.Add(new MySqlParameter("@p4", _Eng));
            _para.Add(new MySqlParameter("@p5", _Maths));
            _para.Add(new MySqlParameter("@p6", _Science));
            _para.Add(new MySqlParameter("@p7", _Language));
            _para.Add(new MySqlParameter("@p8", _ALYear));
            _para.Add(new MySqlParameter("@p9", _ALAdmitionNo));
            _para.Add(new MySqlParameter("@p10", _Secton));
            _para.Add(new MySqlParameter("@p11", _ALRslt));
            _para.Add(new MySqlParameter("@p12", _CerIn));
            _para.Add(new MySqlParameter("@p13", _CerYear));
            _para.Add(new MySqlParameter("@p14", _CerInst));
            _para.Add(new MySqlParameter("@p15", _DipIn));
            _para.Add(new MySqlParameter("@p16", _DipYear));
            _para.Add(new MySqlParameter("@p17", _DipInst));
            _para.Add(new MySqlParameter("@p18", _DegIn));
            _para.Add(new MySqlParameter("@p19", _DegYear));
            _para.Add(new MySqlParameter("@p20", _DegInst));
            _para.Add(new MySqlParameter("@p21", _Dep));
            _para.Add(new MySqlParameter("@p22", _Org));
            _para.Add(new MySqlParameter("@p23", _Desig));
            _para.Add(new MySqlParameter("@p24", _Duration));
            _para.Add(new MySqlParameter("@p25", _Semstr));
            _para.Add(new MySqlParameter("@p26", _Month));
            _para.Add(new MySqlParameter("@p27", _Tot));
            _para.Add(new MySqlParameter("@p28", _Sync));
            _para.Add(new MySqlParameter("@p29", _RegNo));
            exq.InsertUpdate("UPDATE tblstudentregstrationexinfo SET OLYear=@p2, OLAdmitionNo=@p3, English=@p4, Maths=@p5, Science=@p6, Language=@p7, ALYear=@p8, ALAdmitionNo=@p9, Secton=@p10, ALRslt=@p11, CerIn=@p12, CerYear=@p13, CerInst=@p14, DipIn=@p15, DipYear=@p16, DipInst=@p17, DegIn=@p18, DegYear=@p19, DegInst=@p20, Department=@p21, Organization=@p22, Designation=@p23, Duration=@p24, Semester=@p25, Month=@p26, Total=@p27, Sync=@p28 WHERE RegNo LIKE @p29", _para);
        }
        /// <summary>
        /// Status is an int and is bound as a number, while the other fields are bound as strings.
        /// </summary>
        public static void tblsubjectsetupInsert(string _Academic_Year, string _Semester, string _Subject, string _Subject_Code, string _Degree, string _Category, string _Ects, int _Status, string _Comment, string _View, string _Sync, string _Teller)
        {
            // _Status is an int, so MySqlParameter infers an integer type from the boxed value.
            // Ects and every other field travel as strings.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _Academic_Year));
            _para.Add(new MySqlParameter("@p2", _Semester));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _Subject_Code));
            _para.Add(new MySqlParameter("@p5", _Degree));
            _para.Add(new MySqlParameter("@p6", _Category));
            _para.Add(new MySqlParameter("@p7", _Ects));
            // Passing the int as an object makes the parameter numeric. Calling ToString() on it
            // first would send text instead.
            _para.Add(new MySqlParameter("@p8", _Status));
            _para.Add(new MySqlParameter("@p9", _Comment));
            _para.Add(new MySqlParameter("@p10", _View));
            _para.Add(new MySqlParameter("@p11", _Sync));
            _para.Add(new MySqlParameter("@p12", _Teller));
            exq.InsertUpdate("INSERT INTO tblsubjectsetup(Academic_Year,Semester,Subject,Subject_Code,Degree,Category,Ects,Status,Comment,View,Sync,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12)", _para);
        }
        public static void tblsubjectsetupUpdate(string _Academic_Year, string _Semester, string _Subject, string _Subject_Code, string _Degree, string _Category, string _Ects, int _Status, string _Comment, string _View, string _Sync, string _Teller, string _ID)
        {
            // ID is the last name, @p13, and is used only in the WHERE part. The twelve SET values
            // use the same numbers as in the insert.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _Academic_Year));
            _para.Add(new MySqlParameter("@p2", _Semester));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _Subject_Code));
            _para.Add(new MySqlParameter("@p5", _Degree));
            _para.Add(new MySqlParameter("@p6", _Category));
            _para.Add(new MySqlParameter("@p7", _Ects));
            _para.Add(new MySqlParameter("@p8", _Status));
            _para.Add(new MySqlParameter("@p9", _Comment));
            _para.Add(new MySqlParameter("@p10", _View));
            _para.Add(new MySqlParameter("@p11", _Sync));
            _para.Add(new MySqlParameter("@p12", _Teller));
            _para.Add(new MySqlParameter("@p13", _ID));
            exq.InsertUpdate("UPDATE tblsubjectsetup SET Academic_Year=@p1, Semester=@p2, Subject=@p3, Subject_Code=@p4, Degree=@p5, Category=@p6, Ects=@p7, Status=@p8, Comment=@p9, View=@p10, Sync=@p11, Teller=@p12 WHERE ID LIKE @p13", _para);
        }
        /// <summary>
        /// Deletes a subject setup row by ID. Rows elsewhere that reference the subject are not
        /// touched here.
        /// </summary>
        public static void tblsubjectsetupDelete(string _ID)
        {
            // Only the single ID value is bound. Because LIKE is used, a string with no wildcard
            // in it matches exactly that ID text.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _ID));
            exq.InsertUpdate("DELETE FROM tblsubjectsetup WHERE ID LIKE @p1 ", _para);
        }
        /// <summary>
        /// The timetable slot's year is stored in the AcademicYear column.
        /// </summary>
        public static void tblsubjectassignInsert(string _DegreeCode, string _Semester, string _Subject, string _Day, string _Period, string _Year)
        {
            // There are six values in column order. Day and Period are strings, so their meaning
            // and format come from the caller.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _DegreeCode));
            _para.Add(new MySqlParameter("@p2", _Semester));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _Day));
            _para.Add(new MySqlParameter("@p5", _Period));
            _para.Add(new MySqlParameter("@p6", _Year));
            exq.InsertUpdate("INSERT INTO tblsubjectassign(DegreeCode,Semester,Subject,Day,Period,AcademicYear) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);


        }

        public static void tblsubjectassignUpdate(string _DegreeCode, string _Semester, string _Subject, string _Day, string _Period, string _Year, string _ID)
        {
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _DegreeCode));
            _para.Add(new MySqlParameter("@p2", _Semester));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _Day));
            _para.Add(new MySqlParameter("@p5", _Period));
            _para.Add(new MySqlParameter("@p6", _Year));
            _para.Add(new MySqlParameter("@p8", _ID));
            exq.InsertUpdate("UPDATE tblsubjectassign SET DegreeCode=@p1, Semester=@p2, Subject=@p3, Day=@p4,  Period=@p5, AcademicYear=@p6 WHERE ID LIKE @p8", _para);


        }
        /// <summary>
        /// Stores how a subject's mark is built from up to four component values plus a result
        /// value.
        /// </summary>
        public static void tblsubjectmarkcalInsert(string _Degree, string _Academic_Year, string _Subject,string _SubjectCode, string _Sub1, string _Sub2, string _Sub3, string _Sub4, string _Value)
        {
            // Sub1 to Sub4 and Value are strings. The mark arithmetic they describe is not done
            // here; this method only stores them.
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _Degree));
            _para.Add(new MySqlParameter("@p2", _Academic_Year));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _SubjectCode));
            _para.Add(new MySqlParameter("@p5", _Sub1));
            _para.Add(new MySqlParameter("@p6", _Sub2));
            _para.Add(new MySqlParameter("@p7", _Sub3));
            _para.Add(new MySqlParameter("@p8", _Sub4));
            _para.Add(new MySqlParameter("@p9", _Value));
            exq.InsertUpdate("INSERT INTO tblsubjectmarkcal(Degree,Academic_Year,Subject,SubjectCode,Sub1,Sub2,Sub3,Sub4,Value) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9)", _para);
        }
        /// <summary>
        /// The update writes Op1 and op2 in the Sub3 and Sub4 positions used by the insert. Callers
        /// pass the operator values as _Op1 and _op2.
        /// </summary>
        public static void tblsubjectmarkcalUpdate(string _Degree, string _Academic_Year, string _Subject, string _SubjectCode, string _Sub1, string _Op1, string _Sub2, string _op2, string _Value,string _ID)
        {
            _para.Clear();
            _para.Add(new MySqlParameter("@p1", _Degree));
            _para.Add(new MySqlParameter("@p2", _Academic_Year));
            _para.Add(new MySqlParameter("@p3", _Subject));
            _para.Add(new MySqlParameter("@p4", _SubjectCode));
            _para.Add(new MySqlParameter("@p5", _Sub1));
            _para.Add(new MySqlParameter("@p6", _Op1));
            _para.Add(new MySqlParameter("@p7", _Sub2));
            _para.Add(new MySqlParameter("@p8", _op2));
            _para.Add(new MySqlParameter("@p9", _Value));
            _para.Add(new MySqlParameter("@p10", _ID));
            // A row is chosen by ID only. Degree, Subject and the other keys are overwritten, not
            // used for matching.
            exq.InsertUpdate("UPDATE tblsubjectmarkcal SET Degree=@p1, Academic_Year=@p2, Subject=@p3, SubjectCode=@p4, Sub1=@p5, Op1=@p6, Sub2=@p7, op2=@p8, Value=@p9 WHERE ID LIKE @p10", _para);
        }
            /// <summary>
            /// Deletes one mark-calculation row by ID. The subject and degree rows it names are
            /// left as they are.
            /// </summary>
            public static void tblsubjectmarkcalDelete(string _ID)
            {
                _para.Clear ();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblsubjectmarkcal WHERE ID LIKE @p1", _para);
            }
            /// <summary>
            /// There are five values in column order: Year, Semester, Exam, Note and Degree.
            /// </summary>
            public static void tblexamsetupInsert(string _Year, string _Semester, string _Exam, string _Note, string _Degree)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Year));
                _para.Add(new MySqlParameter("@p2", _Semester));
                _para.Add(new MySqlParameter("@p3", _Exam));
                _para.Add(new MySqlParameter("@p4", _Note));
                _para.Add(new MySqlParameter("@p5", _Degree));
                exq.InsertUpdate("INSERT INTO tblexamsetup(Year,Semester,Exam,Note,Degree) VALUES(@p1,@p2,@p3,@p4,@p5)", _para);
            }
            public static void tblexamsetupUpdate(string _Year, string _Semester, string _Exam, string _Note, string _Degree, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Year));
                _para.Add(new MySqlParameter("@p2", _Semester));
                _para.Add(new MySqlParameter("@p3", _Exam));
                _para.Add(new MySqlParameter("@p4", _Note));
                _para.Add(new MySqlParameter("@p5", _Degree));
                _para.Add(new MySqlParameter("@p6", _ID));
                exq.InsertUpdate("UPDATE tblexamsetup SET Year=@p1, Semester=@p2, Exam=@p3, Note=@p4, Degree=@p5 WHERE ID LIKE @p6", _para);
            }
            /// <summary>
            /// Deletes an exam setup row by ID. Schedules or applications that name the same exam
            /// are not touched here.
            /// </summary>
            public static void tblexamsetupDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblexamsetup WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// _Date is stored as the caller's text, so its format must suit the Date column of
            /// tblexamschedule.
            /// </summary>
            public static void tblexamscheduleInsert(string _Degree, string _AcademicYear, string _Semester, string _Exam, string _Date, string _Comment)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _AcademicYear));
                _para.Add(new MySqlParameter("@p3", _Semester));
                _para.Add(new MySqlParameter("@p4", _Exam));
                _para.Add(new MySqlParameter("@p5", _Date));
                _para.Add(new MySqlParameter("@p6", _Comment));
                exq.InsertUpdate("INSERT INTO tblexamschedule(Degree,AcademicYear,Semester,Exam,Date,Comment) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            public static void tblexamscheduleUpdate(string _Degree, string _AcademicYear, string _Semester, string _Exam, string _Date, string _Comment, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _AcademicYear));
                _para.Add(new MySqlParameter("@p3", _Semester));
                _para.Add(new MySqlParameter("@p4", _Exam));
                _para.Add(new MySqlParameter("@p5", _Date));
                _para.Add(new MySqlParameter("@p6", _Comment));
                _para.Add(new MySqlParameter("@p7", _ID));
                exq.InsertUpdate("UPDATE tblexamschedule SET Degree=@p1, AcademicYear=@p2, Semester=@p3, Exam=@p4, Date=@p5, Comment=@p6 WHERE ID LIKE @p7", _para);
            }
            /// <summary>
            /// Deletes a schedule row by ID only.
            /// </summary>
            public static void tblexamscheduleDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblexamschedule WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// There are 13 values. The column list is the same as in tblexamaddmissionInsert, so
            /// the same 13 arguments can fill either table.
            /// </summary>
            public static void tblexamapplicationInsert(string _RegNo, string _AcadamicYear, string _Date, string _Exam, string _Semester, string _Degree, string _Name, string _SName, string _NIC, string _Status, string _Code, string _Type, string _ExamCode)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _AcadamicYear));
                _para.Add(new MySqlParameter("@p3", _Date));
                _para.Add(new MySqlParameter("@p4", _Exam));
                _para.Add(new MySqlParameter("@p5", _Semester));
                _para.Add(new MySqlParameter("@p6", _Degree));
                _para.Add(new MySqlParameter("@p7", _Name));
                _para.Add(new MySqlParameter("@p8", _SName));
                _para.Add(new MySqlParameter("@p9", _NIC));
                _para.Add(new MySqlParameter("@p10", _Status));
                _para.Add(new MySqlParameter("@p11", _Code));
                _para.Add(new MySqlParameter("@p12", _Type));
                _para.Add(new MySqlParameter("@p13", _ExamCode));
                exq.InsertUpdate("INSERT INTO tblexamapplication(RegNo,AcadamicYear,Date,Exam,Semester,Degree,Name,SName,NIC,Status,Code,Type,ExamCode) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)", _para);
            }
            /// <summary>
            /// Sets the status of every exam application that matches the registration number,
            /// exam, semester and degree together.
            /// </summary>
            public static void tblexamapplicationUpdate(string _Status, string _RegNo, string _Exam, string _Semester, string _Degree)
            {
                // All four keys are combined with AND. For example, a RegNo that has rows for
                // Semester "1" and "2" gets only the one whose Semester matches @p4 changed.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Status));
                _para.Add(new MySqlParameter("@p2", _RegNo));
                _para.Add(new MySqlParameter("@p3", _Exam));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Degree));
                exq.InsertUpdate("UPDATE tblexamapplication SET Status=@p1 WHERE RegNo LIKE @p2 AND  Exam LIKE @p3 AND Semester LIKE @p4 AND Degree LIKE @p5", _para);
            }
            /// <summary>
            /// Sets the status of a single exam application found by its ID.
            /// </summary>
            public static void tblexamapplicationUpdate(string _Status, string _ID)
            {
                // This overload has two strings against five for the one above, so the argument
                // count alone decides which WHERE rule is used.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Status));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tblexamapplication SET Status=@p1 WHERE ID LIKE @p2 ", _para);
            }
            /// <summary>
            /// Deletes an exam application by ID. Any admission row copied from it stays.
            /// </summary>
            public static void tblexamapplicationDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblexamapplication WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Same 13 columns as tblexamapplicationInsert, written to tblexamaddmission instead.
            /// </summary>
            public static void tblexamaddmissionInsert(string _RegNo, string _AcadamicYear, string _Date, string _Exam, string _Semester, string _Degree, string _Name, string _SName, string _NIC, string _Status, string _Code, string _Type, string _ExamCode)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _AcadamicYear));
                _para.Add(new MySqlParameter("@p3", _Date));
                _para.Add(new MySqlParameter("@p4", _Exam));
                _para.Add(new MySqlParameter("@p5", _Semester));
                _para.Add(new MySqlParameter("@p6", _Degree));
                _para.Add(new MySqlParameter("@p7", _Name));
                _para.Add(new MySqlParameter("@p8", _SName));
                _para.Add(new MySqlParameter("@p9", _NIC));
                _para.Add(new MySqlParameter("@p10", _Status));
                _para.Add(new MySqlParameter("@p11", _Code));
                _para.Add(new MySqlParameter("@p12", _Type));
                _para.Add(new MySqlParameter("@p13", _ExamCode));
                exq.InsertUpdate("INSERT INTO tblexamaddmission(RegNo,AcadamicYear,Date,Exam,Semester,Degree,Name,SName,NIC,Status,Code,Type,ExamCode) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)", _para);
            }
            /// <summary>
            /// Replaces only the exam code on the matching admission row.
            /// </summary>
            public static void tblexamaddmissionUpdate(string _ExamCode, string _ID)
            {
                // Only ExamCode changes. The other twelve columns keep the values written at
                // insert.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ExamCode));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tblexamaddmission SET ExamCode=@p1 WHERE ID LIKE @p2", _para);
            }
            /// <summary>
            /// The _AcademicYear argument is stored in the Academic_Year column.
            /// </summary>
            public static void tblexamresultInsert(string _RegNo, string _Exam, string _Marks, string _Degree, string _Semester, string _Date, string _Code, string _AcademicYear, string _Type, string _ExamCode, string _Year, string _Sync)
            {
                // There are 12 values. Marks goes in as a string, and both Academic_Year (@p8) and
                // Year (@p11) are stored as separate columns.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Exam));
                _para.Add(new MySqlParameter("@p3", _Marks));
                _para.Add(new MySqlParameter("@p4", _Degree));
                _para.Add(new MySqlParameter("@p5", _Semester));
                _para.Add(new MySqlParameter("@p6", _Date));
                _para.Add(new MySqlParameter("@p7", _Code));
                _para.Add(new MySqlParameter("@p8", _AcademicYear));
                _para.Add(new MySqlParameter("@p9", _Type));
                _para.Add(new MySqlParameter("@p10", _ExamCode));
                _para.Add(new MySqlParameter("@p11", _Year));
                _para.Add(new MySqlParameter("@p12", _Sync));
                exq.InsertUpdate("INSERT INTO tblexamresult(RegNo,Exam,Marks,Degree,Semester,Date,Code,Academic_Year,Type,ExamCode,Year,Sync) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12)", _para);
            }
            /// <summary>
            /// Finds a result by its natural key: RegNo, Degree, Semester, Code and Academic_Year
            /// must all match. Marks and Sync are rewritten, and Date is left as it was.
            /// </summary>
            public static void tblexamresultUpdate(string _Marks, string _Sync, string _RegNo, string _Degree, string _Semester, string _Code, string _Academic_Year)
            {
                // This overload takes 7 strings. The overload with Date takes 8, and the overloads
                // keyed by ID take 2 and 4. All take only strings, so the count alone decides
                // which one runs.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Marks));
                _para.Add(new MySqlParameter("@p2", _Sync));
                _para.Add(new MySqlParameter("@p3", _RegNo));
                _para.Add(new MySqlParameter("@p4", _Degree));
                _para.Add(new MySqlParameter("@p5", _Semester));
                _para.Add(new MySqlParameter("@p6", _Code));
                _para.Add(new MySqlParameter("@p7", _Academic_Year));
                exq.InsertUpdate("UPDATE tblexamresult SET Marks=@p1, Sync=@p2 WHERE RegNo LIKE @p3 AND Degree LIKE @p4 AND Semester LIKE @p5 AND Code LIKE @p6 AND Academic_Year LIKE @p7", _para);
            }
            /// <summary>
            /// Same key as the overload above, but the result date is also replaced.
            /// </summary>
            public static void tblexamresultUpdate(string _Marks, string _Date, string _Sync, string _RegNo, string _Degree, string _Semester, string _Code, string _Academic_Year)
            {
                // The arguments differ from the 7-string overload by one inserted Date. For
                // example, dropping the date from an 8-argument call makes it resolve to the
                // 7-string overload, so every value lands one column off.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Marks));
                _para.Add(new MySqlParameter("@p2", _Date));
                _para.Add(new MySqlParameter("@p3", _Sync));
                _para.Add(new MySqlParameter("@p4", _RegNo));
                _para.Add(new MySqlParameter("@p5", _Degree));
                _para.Add(new MySqlParameter("@p6", _Semester));
                _para.Add(new MySqlParameter("@p7", _Code));
                _para.Add(new MySqlParameter("@p8", _Academic_Year));
                exq.InsertUpdate("UPDATE tblexamresult SET Marks=@p1, Date=@p2,Sync=@p3 WHERE RegNo LIKE @p4 AND Degree LIKE @p5 AND Semester LIKE @p6 AND Code LIKE @p7 AND Academic_Year LIKE @p8", _para);
            }
            /// <summary>
            /// Matches the ID with = instead of LIKE, so exactly the row with that ID is changed.
            /// </summary>
            public static void tblexamresultUpdate(string _ExamCode, string _ID)
            {
                // The ID is compared with =, so MySQL compares it as a value. In the LIKE methods
                // it is matched as text.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ExamCode));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tblexamresult SET ExamCode=@p1 WHERE ID = @p2", _para);
            }
            /// <summary>
            /// Matches the row by exact ID, then replaces the marks, the date and the Sync value.
            /// </summary>
            public static void tblexamresultUpdate(string _Marks, string _Date, string _Sync, string _ID)
            {
                // Four strings select this overload. The same three columns are written as in the
                // 8-argument overload, but the row is found by ID alone.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Marks));
                _para.Add(new MySqlParameter("@p2", _Date));
                _para.Add(new MySqlParameter("@p3", _Sync));
                _para.Add(new MySqlParameter("@p4", _ID));
                exq.InsertUpdate("UPDATE tblexamresult SET Marks=@p1, Date=@p2, Sync=@p3 WHERE ID = @p4", _para);
            }
            /// <summary>
            /// A row is deleted only when all six values match, including Marks. A stale marks
            /// value therefore deletes nothing.
            /// </summary>
            public static void tblexamresultDelete(string _ID, string _RegNo, string _Exam, string _Marks, string _Degree, string _Semester)
            {
                // All six are combined with AND, so ID alone would already pick one row. The other
                // five only narrow it further.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                _para.Add(new MySqlParameter("@p2", _RegNo));
                _para.Add(new MySqlParameter("@p3", _Exam));
                _para.Add(new MySqlParameter("@p4", _Marks));
                _para.Add(new MySqlParameter("@p5", _Degree));
                _para.Add(new MySqlParameter("@p6", _Semester));
                exq.InsertUpdate("DELETE FROM tblexamresult WHERE ID LIKE @p1 AND RegNo LIKE @p2 AND Exam LIKE @p3 AND Marks LIKE @p4 AND Degree LIKE @p5 AND Semester LIKE @p6", _para);
            }
            /// <summary>
            /// Four values. Sync is set by the caller instead of being fixed to a start value.
            /// </summary>
            public static void tbldegreeInsert(string _Degree, string _DegreeCode, string _Note, string _Sync)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _DegreeCode));
                _para.Add(new MySqlParameter("@p3", _Note));
                _para.Add(new MySqlParameter("@p4", _Sync));
                exq.InsertUpdate("INSERT INTO tbldegree(Degree,DegreeCode,Note,Sync) VALUES(@p1,@p2,@p3,@p4)", _para);
            }
            public static void tbldegreeUpdate(string _Degree, string _DegreeCode, string _Note, string _Sync, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _DegreeCode));
                _para.Add(new MySqlParameter("@p3", _Note));
                _para.Add(new MySqlParameter("@p4", _Sync));
                _para.Add(new MySqlParameter("@p5", _ID));
                exq.InsertUpdate("UPDATE tbldegree SET Degree=@p1, DegreeCode=@p2, Note=@p3,Sync=@p4 WHERE ID LIKE @p5", _para);
            }
            /// <summary>
            /// Deletes a degree by ID. Rows in other tables that hold its Degree or DegreeCode text
            /// are not touched here.
            /// </summary>
            public static void tbldegreeDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbldegree WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Adds a lecturer record with 28 columns. Image and Date are stored as strings.
            /// </summary>
            public static void tbllectureInsert(string _RegNo, string _Title, string _Surname, string _Name, string _Address, string _Designation, string _MobileTel, string _ResidanceTel, string _Fax, string _Email, string _Type, string _Image, string _DID, string _Nationality, string _DOB, string _Web, string _NIC, string _Passport, string _CivilStatus, string _Department, string _Congregation, string _Province, string _Diocese, string _Religion, string _Sync, string _Status, string _Teller, string _Date)
            {
                // There are 28 values in column order. _Image, _DOB and _Date are strings, and
                // Sync, Status and Teller are supplied by the caller.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Title));
                _para.Add(new MySqlParameter("@p3", _Surname));
                _para.Add(new MySqlParameter("@p4", _Name));
                _para.Add(new MySqlParameter("@p5", _Address));
                _para.Add(new MySqlParameter("@p6", _Designation));
                _para.Add(new MySqlParameter("@p7", _MobileTel));
                _para.Add(new MySqlParameter("@p8", _ResidanceTel));
                _para.Add(new MySqlParameter("@p9", _Fax));
                _para.Add(new MySqlParameter("@p10", _Email));
                _para.Add(new MySqlParameter("@p11", _Type));
                _para.Add(new MySqlParameter("@p12", _Image));
                _para.Add(new MySqlParameter("@p13", _DID));
                _para.Add(new MySqlParameter("@p14", _Nationality));
                _para.Add(new MySqlParameter("@p15", _DOB));
                _para.Add(new MySqlParameter("@p16", _Web));
                _para.Add(new MySqlParameter("@p17", _NIC));
                _para.Add(new MySqlParameter("@p18", _Passport));
                _para.Add(new MySqlParameter("@p19", _CivilStatus));
                _para.Add(new MySqlParameter("@p20", _Department));
                _para.Add(new MySqlParameter("@p21", _Congregation));
                _para.Add(new MySqlParameter("@p22", _Province));
                _para.Add(new MySqlParameter("@p23", _Diocese));
                _para.Add(new MySqlParameter("@p24", _Religion));
                _para.Add(new MySqlParameter("@p25", _Sync));
                _para.Add(new MySqlParameter("@p26", _Status));
                _para.Add(new MySqlParameter("@p27", _Teller));
                _para.Add(new MySqlParameter("@p28", _Date));
                exq.InsertUpdate("INSERT INTO tbllecture(RegNo,Title,Surname,Name,Address,Designation,MobileTel,ResidanceTel,Fax,Email,Type,Image,DID,Nationality,DOB,Web,NIC,Passport,CivilStatus,Department,Congregation,Province,Diocese,Religion,Sync,Status,Teller,Date) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27,@p28)", _para);
            }
            /// <summary>
            /// Rewrites every column except RegNo, which cannot be changed through this method.
            /// </summary>
            public static void tbllectureUpdate(string _Title, string _Surname, string _Name, string _Address, string _Designation, string _MobileTel, string _ResidanceTel, string _Fax, string _Email, string _Type, string _Image, string _DID, string _Nationality, string _DOB, string _Web, string _NIC, string _Passport, string _CivilStatus, string _Department, string _Congregation, string _Province, string _Diocese, string _Religion, string _Sync, string _Status, string _Teller, string _Date, string _ID)
            {
                // Numbering starts at @p2 because RegNo, which is @p1 in the insert, is not
                // written. The ID is @p29, after the 27 SET values.
                _para.Clear();
                _para.Add(new MySqlParameter("@p2", _Title));
                _para.Add(new MySqlParameter("@p3", _Surname));
                _para.Add(new MySqlParameter("@p4", _Name));
                _para.Add(new MySqlParameter("@p5", _Address));
                _para.Add(new MySqlParameter("@p6", _Designation));
                _para.Add(new MySqlParameter("@p7", _MobileTel));
                _para.Add(new MySqlParameter("@p8", _ResidanceTel));
                _para.Add(new MySqlParameter("@p9", _Fax));
                _para.Add(new MySqlParameter("@p10", _Email));
                _para.Add(new MySqlParameter("@p11", _Type));
                _para.Add(new MySqlParameter("@p12", _Image));
                _para.Add(new MySqlParameter("@p13", _DID));
                _para.Add(new MySqlParameter("@p14", _Nationality));
                _para.Add(new MySqlParameter("@p15", _DOB));
                _para.Add(new MySqlParameter("@p16", _Web));
                _para.Add(new MySqlParameter("@p17", _NIC));
                _para.Add(new MySqlParameter("@p18", _Passport));
                _para.Add(new MySqlParameter("@p19", _CivilStatus));
                _para.Add(new MySqlParameter("@p20", _Department));
                _para.Add(new MySqlParameter("@p21", _Congregation));
                _para.Add(new MySqlParameter("@p22", _Province));
                _para.Add(new MySqlParameter("@p23", _Diocese));
                _para.Add(new MySqlParameter("@p24", _Religion));
                _para.Add(new MySqlParameter("@p25", _Sync));
                _para.Add(new MySqlParameter("@p26", _Status));
                _para.Add(new MySqlParameter("@p27", _Teller));
                _para.Add(new MySqlParameter("@p28", _Date));
                _para.Add(new MySqlParameter("@p29", _ID));
                exq.InsertUpdate("UPDATE tbllecture SET Title=@p2, Surname=@p3, Name=@p4, Address=@p5, Designation=@p6, MobileTel=@p7, ResidanceTel=@p8, Fax=@p9, Email=@p10, Type=@p11, Image=@p12, DID=@p13, Nationality=@p14, DOB=@p15, Web=@p16, NIC=@p17, Passport=@p18, CivilStatus=@p19, Department=@p20, Congregation=@p21, Province=@p22, Diocese=@p23, Religion=@p24, Sync=@p25, Status=@p26, Teller=@p27, Date=@p28 WHERE ID LIKE @p29", _para);
            }
            /// <summary>
            /// Despite its name, this method deletes no row. It only writes the given Status, so
            /// the lecturer record stays in the table.
            /// </summary>
            public static void tbllectureDelete(string _Status, string _ID)
            {
                // This is a status change, not a delete. Whatever status value the caller passes
                // is stored as given.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Status));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tbllecture SET Status=@p1 WHERE ID LIKE @p2 ", _para);
            }
            /// <summary>
            /// The lecturer identifier passed as _LecID is stored in the RegNo column.
            /// </summary>
            public static void tbllectureassignInsert(string _LecID, string _LecName, string _Degree, string _Semester, string _Subject, string _SubjectCode)
            {
                // There are six values. _LecID goes into RegNo, and LecName is stored alongside it
                // as plain text.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _LecID));
                _para.Add(new MySqlParameter("@p2", _LecName));
                _para.Add(new MySqlParameter("@p3", _Degree));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Subject));
                _para.Add(new MySqlParameter("@p6", _SubjectCode));
                exq.InsertUpdate("INSERT INTO tbllectureassign(RegNo,LecName,Degree,Semester,Subject,SubjectCode) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            public static void tbllectureassignUpdate(string _LecID, string _LecName, string _Degree, string _Semester, string _Subject, string _SubjectCode, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _LecID));
                _para.Add(new MySqlParameter("@p2", _LecName));
                _para.Add(new MySqlParameter("@p3", _Degree));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Subject));
                _para.Add(new MySqlParameter("@p6", _SubjectCode));
                _para.Add(new MySqlParameter("@p10", _ID));
                exq.InsertUpdate("UPDATE tbllectureassign SET RegNo=@p1, LecName=@p2, Degree=@p3, Semester=@p4, Subject=@p5, SubjectCode=@p6 WHERE ID LIKE @p10", _para);
            }
            /// <summary>
            /// Deletes one lecturer assignment by ID.
            /// </summary>
            public static void tbllectureassignDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllectureassign WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Stores one timetable period with its start and end times, given as strings.
            /// </summary>
            public static void tblperiodscheduleInsert(string _DegreeCode, string _Degree, string _AcademicYear, string _Semester, string _Day, string _Period, string _TimeFrom, string _TimeTo)
            {
                // There are eight values. TimeFrom and TimeTo are strings, so their format is
                // whatever the caller passes.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _DegreeCode));
                _para.Add(new MySqlParameter("@p2", _Degree));
                _para.Add(new MySqlParameter("@p3", _AcademicYear));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Day));
                _para.Add(new MySqlParameter("@p6", _Period));
                _para.Add(new MySqlParameter("@p7", _TimeFrom));
                _para.Add(new MySqlParameter("@p8", _TimeTo));
                exq.InsertUpdate("INSERT INTO tblperiodschedule(DegreeCode,Degree,AcademicYear,Semester,Day,Period,TimeFrom,TimeTo) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)", _para);
            }
            public static void tblperiodscheduleUpdate(string _DegreeCode, string _Degree, string _AcademicYear, string _Semester, string _Day, string _Period, string _TimeFrom, string _TimeTo, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _DegreeCode));
                _para.Add(new MySqlParameter("@p2", _Degree));
                _para.Add(new MySqlParameter("@p3", _AcademicYear));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Day));
                _para.Add(new MySqlParameter("@p6", _Period));
                _para.Add(new MySqlParameter("@p7", _TimeFrom));
                _para.Add(new MySqlParameter("@p8", _TimeTo));
                _para.Add(new MySqlParameter("@p9", _ID));
                exq.InsertUpdate("UPDATE tblperiodschedule SET DegreeCode=@p1, Degree=@p2, AcademicYear=@p3, Semester=@p4, Day=@p5, Period=@p6, TimeFrom=@p7, TimeTo=@p8 WHERE ID LIKE @p9", _para);
            }
            /// <summary>
            /// Deletes one period schedule row by ID.
            /// </summary>
            public static void tblperiodscheduleDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblperiodschedule WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// The assessment name is stored in the Assessment column, and the year in
            /// Academic_Year.
            /// </summary>
            public static void tblassignmentInsert(string _Degree, string _Year, string _Semester, string _Subject, string _AssName, string _SerialNo)
            {
                // There are six values. _Year goes to Academic_Year and _AssName to Assessment,
                // and SerialNo is stored as text.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _Year));
                _para.Add(new MySqlParameter("@p3", _Semester));
                _para.Add(new MySqlParameter("@p4", _Subject));
                _para.Add(new MySqlParameter("@p5", _AssName));
                _para.Add(new MySqlParameter("@p6", _SerialNo));
                exq.InsertUpdate("INSERT INTO tblassignment(Degree,Academic_Year,Semester,Subject,Assessment,SerialNo) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            public static void tblassignmentUpdate(string _Degree, string _Year, string _Semester, string _Subject, string _AssName, string _SerialNo, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Degree));
                _para.Add(new MySqlParameter("@p2", _Year));
                _para.Add(new MySqlParameter("@p3", _Semester));
                _para.Add(new MySqlParameter("@p4", _Subject));
                _para.Add(new MySqlParameter("@p5", _AssName));
                _para.Add(new MySqlParameter("@p6", _SerialNo));
                _para.Add(new MySqlParameter("@p7", _ID));
                exq.InsertUpdate("UPDATE tblassignment SET Degree=@p1, Academic_Year=@p2, Semester=@p3, Subject=@p4, Assessment=@p5, SerialNo=@p6 WHERE ID LIKE @p7", _para);
            }
            /// <summary>
            /// Deletes one assignment row by ID. Assessment marks recorded under its name are not
            /// touched here.
            /// </summary>
            public static void tblassignmentDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblassignment WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Five values. The assessment is stored by name in the Assessment column, and Marks is
            /// text.
            /// </summary>
            public static void tblassessmentmarksInsert(string _RegNo, string _AssName, string _Marks, string _Degree, string _Date)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _AssName));
                _para.Add(new MySqlParameter("@p3", _Marks));
                _para.Add(new MySqlParameter("@p4", _Degree));
                _para.Add(new MySqlParameter("@p5", _Date));
                exq.InsertUpdate("INSERT INTO tblassessmentmarks(RegNo,Assessment,Marks,Degree,Date) VALUES(@p1,@p2,@p3,@p4,@p5)", _para);
            }
            /// <summary>
            /// There are 14 values in column order, with ThesisNo first. The spellings Auther,
            /// Mehodology and Specilization are the real column names and must not be corrected
            /// only on the C# side.
            /// </summary>
            public static void tblthesisInsert(string _ThesisNo, string _RegNo, string _Auther, string _Title, string _Guide, string _Mehodology, string _FSP, string _Faculty, string _Specilization, string _Defence, string _Type, string _Comment, string _Sync, string _Date)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ThesisNo));
                _para.Add(new MySqlParameter("@p2", _RegNo));
                _para.Add(new MySqlParameter("@p3", _Auther));
                _para.Add(new MySqlParameter("@p4", _Title));
                _para.Add(new MySqlParameter("@p5", _Guide));
                _para.Add(new MySqlParameter("@p6", _Mehodology));
                _para.Add(new MySqlParameter("@p7", _FSP));
                _para.Add(new MySqlParameter("@p8", _Faculty));
                _para.Add(new MySqlParameter("@p9", _Specilization));
                _para.Add(new MySqlParameter("@p10", _Defence));
                _para.Add(new MySqlParameter("@p11", _Type));
                _para.Add(new MySqlParameter("@p12", _Comment));
                _para.Add(new MySqlParameter("@p13", _Sync));
                _para.Add(new MySqlParameter("@p14", _Date));
                exq.InsertUpdate("INSERT INTO tblthesis(ThesisNo,RegNo,Auther,Title,Guide,Mehodology,FSP,Faculty,Specilization,Defence,Type,Comment,Sync,Date) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14)", _para);
            }
            public static void tblthesisUpdate(string _Title, string _Guide, string _Mehodology, string _FSP, string _Faculty, string _Specilization, string _Defence, string _Type, string _Comment, string _Sync, string _ThesisNo)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p4", _Title));
                _para.Add(new MySqlParameter("@p5", _Guide));
                _para.Add(new MySqlParameter("@p6", _Mehodology));
                _para.Add(new MySqlParameter("@p7", _FSP));
                _para.Add(new MySqlParameter("@p8", _Faculty));
                _para.Add(new MySqlParameter("@p9", _Specilization));
                _para.Add(new MySqlParameter("@p10", _Defence));
                _para.Add(new MySqlParameter("@p11", _Type));
                _para.Add(new MySqlParameter("@p12", _Comment));
                _para.Add(new MySqlParameter("@p13", _Sync));
                _para.Add(new MySqlParameter("@p1", _ThesisNo));
                exq.InsertUpdate("UPDATE tblthesis SET Title=@p4, Guide=@p5, Mehodology=@p6, FSP=@p7, Faculty=@p8, Specilization=@p9, Defence=@p10, Type=@p11, Comment=@p12, Sync=@p13 WHERE ThesisNo LIKE @p1", _para);
            }
            /// <summary>
            /// Unlike tblthesisUpdate, which matches on ThesisNo, this matches on ID, so a caller
            /// must hold the row key to delete.
            /// </summary>
            public static void tblthesisDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblthesis WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// The three marks and the total are ints bound as numbers. The total is supplied by
            /// the caller and is not computed here.
            /// </summary>
            public static void tblthesismarksInsert(string _ThesisNo, string _RegNo, string _Auther, string _Title, string _Guide, string _Reader01, string _Reader02, int _GuideMark, int _Reader01Mark, int _Reader02Mark, int _Total, string _Sync, string _Date)
            {
                // The marks and Total are ints and bind as numbers. Total is stored as given. For
                // example, passing marks 30, 25 and 20 with a Total of 70 stores 70, not 75.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ThesisNo));
                _para.Add(new MySqlParameter("@p2", _RegNo));
                _para.Add(new MySqlParameter("@p3", _Auther));
                _para.Add(new MySqlParameter("@p4", _Title));
                _para.Add(new MySqlParameter("@p5", _Guide));
                _para.Add(new MySqlParameter("@p6", _Reader01));
                _para.Add(new MySqlParameter("@p7", _Reader02));
                _para.Add(new MySqlParameter("@p8", _GuideMark));
                _para.Add(new MySqlParameter("@p9", _Reader01Mark));
                _para.Add(new MySqlParameter("@p10", _Reader02Mark));
                _para.Add(new MySqlParameter("@p11", _Total));
                _para.Add(new MySqlParameter("@p12", _Sync));
                _para.Add(new MySqlParameter("@p13", _Date));
                exq.InsertUpdate("INSERT INTO tblthesismarks(ThesisNo,RegNo,Auther,Title,Guide,Reader01,Reader02,GuideMark,Reader01Mark,Reader02Mark,Total,Sync,Date) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13)", _para);
            }
            /// <summary>
            /// Updates the readers and marks of one thesis-mark row. ThesisNo, RegNo, the guide and
            /// the title stay unchanged.
            /// </summary>
            public static void tblthesismarksUpdate(string _Reader01, string _Reader02, int _GuideMark, int _Reader01Mark, int _Reader02Mark, int _Total, string _Sync, string _ID)
            {
                // Each column keeps its insert number, which is why the list starts at @p6. The
                // row ID is @p13.
                _para.Clear();
                _para.Add(new MySqlParameter("@p6", _Reader01));
                _para.Add(new MySqlParameter("@p7", _Reader02));
                _para.Add(new MySqlParameter("@p8", _GuideMark));
                _para.Add(new MySqlParameter("@p9", _Reader01Mark));
                _para.Add(new MySqlParameter("@p10", _Reader02Mark));
                _para.Add(new MySqlParameter("@p11", _Total));
                _para.Add(new MySqlParameter("@p12", _Sync));
                _para.Add(new MySqlParameter("@p13", _ID));
                exq.InsertUpdate("UPDATE tblthesismarks SET  Reader01=@p6, Reader02=@p7, GuideMark=@p8, Reader01Mark=@p9, Reader02Mark=@p10, Total=@p11, Sync=@p12 WHERE ID LIKE @p13", _para);
            }
            /// <summary>
            /// Deletes one thesis-mark row by ID.
            /// </summary>
            public static void tblthesismarksDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblthesismarks WHERE ID LIKE @p1 ", _para);
            }
            public static void tbllectiocoramInsert(string _RegNo, string _Name, string _Moderator, string _Date, string _Time, int _SysGuiMark, int _SysRdr1Mark, int _SysRdr2Mark, int _HisGuiMark, int _HisRdr1Mark, int _HisRdr2Mark, string _Examiner1, string _Examiner2, string _Examiner3)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Name));
                _para.Add(new MySqlParameter("@p3", _Moderator));
                _para.Add(new MySqlParameter("@p4", _Date));
                _para.Add(new MySqlParameter("@p5", _Time));
                _para.Add(new MySqlParameter("@p6", _SysGuiMark));
                _para.Add(new MySqlParameter("@p7", _SysRdr1Mark));
                _para.Add(new MySqlParameter("@p8", _SysRdr2Mark));
                // Here the numbering jumps from @p8 to @p10. Giving this parameter a name that is
                // not in the SQL text would leave HisGuiMark unfilled.
                _para.Add(new MySqlParameter("@p10", _HisGuiMark));
                _para.Add(new MySqlParameter("@p11", _HisRdr1Mark));
                _para.Add(new MySqlParameter("@p12", _HisRdr2Mark));
                _para.Add(new MySqlParameter("@p14", _Examiner1));
                _para.Add(new MySqlParameter("@p15", _Examiner2));
                _para.Add(new MySqlParameter("@p16", _Examiner3));
                exq.InsertUpdate("INSERT INTO tbllectiocoram(RegNo,Name,Moderator,Date,Time,SysGuiMark,SysRdr1Mark,SysRdr2Mark,HisGuiMark,HisRdr1Mark,HisRdr2Mark,Examiner1,Examiner2,Examiner3) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p10,@p11,@p12,@p14,@p15,@p16)", _para);
            }
            #region Issue certificate
            /// <summary>
            /// Six values, all strings. PCount starts at whatever text the caller passes.
            /// </summary>
            public static void tblissuecertificateInsert(string _RegNo, string _IssueDate, string _PortNo, string _Year, string _Type, string _PCount)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _IssueDate));
                _para.Add(new MySqlParameter("@p3", _PortNo));
                _para.Add(new MySqlParameter("@p4", _Year));
                _para.Add(new MySqlParameter("@p5", _Type));
                _para.Add(new MySqlParameter("@p6", _PCount));
                exq.InsertUpdate("INSERT INTO tblissuecertificate(RegNo,IssueDate,PortNo,Year,Type,PCount) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            /// <summary>
            /// Sets the print count on every certificate that matches both RegNo and Type.
            /// </summary>
            public static void tblissuecertificateUpdate(string _PCount, string _RegNo, string _Type)
            {
                // Both RegNo and Type must match, so one student's certificates of other types
                // keep their count.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _PCount));
                _para.Add(new MySqlParameter("@p2", _RegNo));
                _para.Add(new MySqlParameter("@p3", _Type));
                exq.InsertUpdate("UPDATE tblissuecertificate SET PCount =@p1 where RegNo LIKE @p2 AND Type LIKE @p3 ", _para);
            }
            #endregion

            #region library attendance
            /// <summary>
            /// Records one library attendance entry. Mode is bound as an int.
            /// </summary>
            public static void tbllibraryattendanceInsert(string _Date, string _Time, string _DID, string _Type, string _Remark, int _Mode, string _PA)
            {
                // Mode is an int and binds as a number. The other six fields, including Date and
                // Time, are strings.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Date));
                _para.Add(new MySqlParameter("@p2", _Time));
                _para.Add(new MySqlParameter("@p3", _DID));
                _para.Add(new MySqlParameter("@p4", _Type));
                _para.Add(new MySqlParameter("@p5", _Remark));
                _para.Add(new MySqlParameter("@p6", _Mode));
                _para.Add(new MySqlParameter("@p7", _PA));
                exq.InsertUpdate("INSERT INTO tbllibraryattendance(Date,Time,DID,Type,Remark,Mode,PA) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)", _para);

            }
            #endregion

            /// <summary>
            /// Adds one row to the update log holding only a date.
            /// </summary>
            public static void tblupdateInsert(string _Date)
            {
                // The log row holds only the date text. Any row key is assigned by the table.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Date));
                exq.InsertUpdate("INSERT INTO tblupdate(Date) VALUES(@p1)", _para);
            }
            public static void tblupdateUpdate(string _Date, string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Date));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tblupdate SET Date=@p1 WHERE ID LIKE @p2", _para);
            }
            /// <summary>
            /// Amount is bound as a double, so the stored value follows binary floating-point
            /// rounding unless the column converts it.
            /// </summary>
            public static void tblpaymentInsert(string _RegNo, string _Name, string _Category, string _Semester, string _Month, string _Description, double _Amount)
            {
                // Seven values. Amount is a double and binds as a floating-point number. The
                // others are strings.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Name));
                _para.Add(new MySqlParameter("@p3", _Category));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Month));
                _para.Add(new MySqlParameter("@p6", _Description));
                _para.Add(new MySqlParameter("@p7", _Amount));
                exq.InsertUpdate("INSERT INTO tblpayment(RegNo,Name,Category,Semester,Month,Description,Amount) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)",_para);
            }

            /// <summary>
            /// There are eight values. TimeFrom and TimeTo are copied as text, and each call adds
            /// one attendance row.
            /// </summary>
            public static void tblattendancecountInsert(string  _RegNo, string _Degree, string _Academic_Year, string _Semester,string _Period, string _TimeFrom,string _TimeTo ,string _Day)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Degree));
                _para.Add(new MySqlParameter("@p3", _Academic_Year));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Period));
                _para.Add(new MySqlParameter("@p6", _TimeFrom));
                _para.Add(new MySqlParameter("@p7", _TimeTo));
                _para.Add(new MySqlParameter("@p8", _Day));
                exq.InsertUpdate("INSERT INTO tblattendancecount(RegNo,Degree,Academic_Year,Semester,Period,TimeFrom,TimeTo,Day) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)", _para);
            }
            /// <summary>
            /// A row is removed only when all six values match. TimeFrom and TimeTo play no part in
            /// choosing the row.
            /// </summary>
            public static void tblattendancecountDelete(string _RegNo, string _Degree, string _Academic_Year, string _Semester, string _Period,string _Day)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Degree));
                _para.Add(new MySqlParameter("@p3", _Academic_Year));
                _para.Add(new MySqlParameter("@p4", _Semester));
                _para.Add(new MySqlParameter("@p5", _Period));
                _para.Add(new MySqlParameter("@p6",_Day));
                exq.InsertUpdate("DELETE FROM tblattendancecount WHERE RegNo LIKE @p1 AND Degree LIKE @p2 AND Academic_Year LIKE @p3 AND Semester LIKE @p4 AND Period LIKE @p5 AND Day LIKE @P6", _para);
            }
            // Web user
            public static void tblwebuserInsert(string _Username, string _Password, string _AcademicYear, string _RegNo, string _Type, string _Status, string _Sync)
            {
                // There are seven values. Username and RegNo are separate columns, and each call
                // adds a new row.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Username));
                _para.Add(new MySqlParameter("@p2", _Password));
                _para.Add(new MySqlParameter("@p3", _AcademicYear));
                _para.Add(new MySqlParameter("@p4", _RegNo));
                _para.Add(new MySqlParameter("@p5", _Type));
                _para.Add(new MySqlParameter("@p6", _Status));
                _para.Add(new MySqlParameter("@p7", _Sync));
                exq.InsertUpdate("INSERT INTO tblwebuser(Username,Password,AcademicYear,RegNo,Type,Status,Sync) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)", _para);
            }
            /// <summary>
            /// Replaces the password and Sync on every web user row that matches the RegNo.
            /// </summary>
            public static void tblwebuserUpdate(string _Password, string _Sync, string _RegNo)
            {
                // Every row whose RegNo matches gets the same password and Sync values.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Password));
                _para.Add(new MySqlParameter("@p2", _Sync));
                _para.Add(new MySqlParameter("@p3", _RegNo));
                exq.InsertUpdate("UPDATE tblwebuser SET Password=@p1, Sync=@p2 WHERE RegNo LIKE @p3", _para);
            }

            /// <summary>
            /// Two values: the date text and its tag.
            /// </summary>
            public static void tblholidayInsert(string _Date, string _Tag)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Date));
                _para.Add(new MySqlParameter("@p2", _Tag));
                exq.InsertUpdate("INSERT INTO tblholiday(Date,Tag) VALUES(@p1,@p2)", _para);
            }
            /// <summary>
            /// Deletes one holiday by ID.
            /// </summary>
            public static void tblholidayDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tblholiday WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Same columns as tblsubjectsetupInsert apart from Sync, written to the tbltmpsubject
            /// table.
            /// </summary>
            public static void tbltmpsubjectInsert(string _Academic_Year, string _Semester, string _Subject, string _Subject_Code, string _Degree, string _Category, string _Ects, int _Status, string _Comment, string _View, string _Teller)
            {
                // Status is an int, as in tblsubjectsetupInsert, and binds as a number. The list
                // ends at @p11, Teller, because there is no Sync column.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Academic_Year));
                _para.Add(new MySqlParameter("@p2", _Semester));
                _para.Add(new MySqlParameter("@p3", _Subject));
                _para.Add(new MySqlParameter("@p4", _Subject_Code));
                _para.Add(new MySqlParameter("@p5", _Degree));
                _para.Add(new MySqlParameter("@p6", _Category));
                _para.Add(new MySqlParameter("@p7", _Ects));
                _para.Add(new MySqlParameter("@p8", _Status));
                _para.Add(new MySqlParameter("@p9", _Comment));
                _para.Add(new MySqlParameter("@p10", _View));
                _para.Add(new MySqlParameter("@p11", _Teller));
                exq.InsertUpdate("INSERT INTO tbltmpsubject(Academic_Year,Semester,Subject,Subject_Code,Degree,Category,Ects,Status,Comment,View,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11)", _para);
            }

            /// <summary>
            /// There are eight values keyed to a lecturer by RegNo. The parameter list is the same
            /// as tbllec_careerinfoInsert, but it writes to tbllec_academicquali.
            /// </summary>
            public static void tbllec_academicqualiInsert(string _RegNo, string _Type, string _Subject, string _Institute, string _Year, string _Comment, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Type));
                _para.Add(new MySqlParameter("@p3", _Subject));
                _para.Add(new MySqlParameter("@p4", _Institute));
                _para.Add(new MySqlParameter("@p5", _Year));
                _para.Add(new MySqlParameter("@p6", _Comment));
                _para.Add(new MySqlParameter("@p7", _Date));
                _para.Add(new MySqlParameter("@p8", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_academicquali(RegNo,Type,Subject,Institute,Year,Comment,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)", _para);
            }
            /// <summary>
            /// Deletes one academic qualification row by ID.
            /// </summary>
            public static void tbllec_academicqualiDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_academicquali WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Six values with the same shape as the publications and research-abstract inserts,
            /// written to tbllec_professionalquali.
            /// </summary>
            public static void tbllec_professionalqualiInsert(string _RegNo, string _Description, string _Comment, string _Year, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Description));
                _para.Add(new MySqlParameter("@p3", _Comment));
                _para.Add(new MySqlParameter("@p4", _Year));
                _para.Add(new MySqlParameter("@p5", _Date));
                _para.Add(new MySqlParameter("@p6", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_professionalquali(RegNo,Description,Comment,Year,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            /// <summary>
            /// Deletes one professional qualification row by ID.
            /// </summary>
            public static void tbllec_professionalqualiDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_professionalquali WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Same eight parameters as the academic-qualification insert, written to
            /// tbllec_careerinfo.
            /// </summary>
            public static void tbllec_careerinfoInsert(string _RegNo, string _Type, string _Subject, string _Institute, string _Year, string _Comment, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Type));
                _para.Add(new MySqlParameter("@p3", _Subject));
                _para.Add(new MySqlParameter("@p4", _Institute));
                _para.Add(new MySqlParameter("@p5", _Year));
                _para.Add(new MySqlParameter("@p6", _Comment));
                _para.Add(new MySqlParameter("@p7", _Date));
                _para.Add(new MySqlParameter("@p8", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_careerinfo(RegNo,Type,Subject,Institute,Year,Comment,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8)", _para);
            }
            /// <summary>
            /// Deletes one career row by ID.
            /// </summary>
            public static void tbllec_careerinfoDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_careerinfo WHERE ID LIKE @p1 ", _para);
            }
            public static void tbllec_employmentInsert(string _RegNo, string _Type, string _Organization, string _Department, string _Designation, string _JoinDate, string _Dateleft, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Type));
                _para.Add(new MySqlParameter("@p3", _Organization));
                _para.Add(new MySqlParameter("@p4", _Department));
                _para.Add(new MySqlParameter("@p5", _Designation));
                _para.Add(new MySqlParameter("@p7", _JoinDate));
                _para.Add(new MySqlParameter("@p8", _Dateleft));
                _para.Add(new MySqlParameter("@p9", _Date));
                _para.Add(new MySqlParameter("@p10", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_employment(RegNo,Type,Organization,Department,Designation,JoinDate,TerminatedDate,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p7,@p8,@p9,@p10)", _para);
            }
            /// <summary>
            /// Deletes one employment row by ID.
            /// </summary>
            public static void tbllec_employmentDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_employment WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Seven values keyed by RegNo. Field and Description are stored as separate text
            /// columns.
            /// </summary>
            public static void tbllec_expertiseInsert(string _RegNo, string _Field, string _Description, string _Comment, string _Year, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Field));
                _para.Add(new MySqlParameter("@p3", _Description));
                _para.Add(new MySqlParameter("@p4", _Comment));
                _para.Add(new MySqlParameter("@p5", _Year));
                _para.Add(new MySqlParameter("@p6", _Date));
                _para.Add(new MySqlParameter("@p7", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_expertise(RegNo,Field,Description,Comment,Year,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)", _para);
            }
            /// <summary>
            /// Deletes one expertise row by ID.
            /// </summary>
            public static void tbllec_expertiseDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_expertise WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// There are ten values. Time and Date are separate string columns, so the research
            /// time is not taken from the record date.
            /// </summary>
            public static void tbllec_researchInsert(string _RegNo, string _Research, string _Time, string _Title, string _Location, string _Institute, string _Organization, string _Capacity, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Research));
                _para.Add(new MySqlParameter("@p3", _Time));
                _para.Add(new MySqlParameter("@p4", _Title));
                _para.Add(new MySqlParameter("@p5", _Location));
                _para.Add(new MySqlParameter("@p6", _Institute));
                _para.Add(new MySqlParameter("@p7", _Organization));
                _para.Add(new MySqlParameter("@p8", _Capacity));
                _para.Add(new MySqlParameter("@p9", _Date));
                _para.Add(new MySqlParameter("@p10", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_research(RegNo,Research,Time,Title,Location,Institute,Organization,Capacity,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10)", _para);
            }
            /// <summary>
            /// Deletes one research row by ID.
            /// </summary>
            public static void tbllec_researchDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_research WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Seven values. Area, Place and Country describe the work, while Year and Date are
            /// separate strings.
            /// </summary>
            public static void tbllec_consultancyInsert(string _RegNo, string _Area, string _Place, string _Country, string _Year, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Area));
                _para.Add(new MySqlParameter("@p3", _Place));
                _para.Add(new MySqlParameter("@p4", _Country));
                _para.Add(new MySqlParameter("@p5", _Year));
                _para.Add(new MySqlParameter("@p6", _Date));
                _para.Add(new MySqlParameter("@p7", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_consultancy(RegNo,Area,Place,Country,Year,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)", _para);
            }
            /// <summary>
            /// Deletes one consultancy row by ID.
            /// </summary>
            public static void tbllec_consultancyDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_consultancy WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Six values with the same shape as tbllec_professionalqualiInsert, written to
            /// tbllec_publications.
            /// </summary>
            public static void tbllec_publicationsInsert(string _RegNo, string _Description, string _Comment, string _Year, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Description));
                _para.Add(new MySqlParameter("@p3", _Comment));
                _para.Add(new MySqlParameter("@p4", _Year));
                _para.Add(new MySqlParameter("@p5", _Date));
                _para.Add(new MySqlParameter("@p6", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_publications(RegNo,Description,Comment,Year,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            /// <summary>
            /// Deletes one publication row by ID.
            /// </summary>
            public static void tbllec_publicationsDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_publications WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// Six values with the same shape as the publications insert, written to
            /// tbllec_resabstraction.
            /// </summary>
            public static void tbllec_resabstractionInsert(string _RegNo, string _Description, string _Comment, string _Year, string _Date, string _Teller)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Description));
                _para.Add(new MySqlParameter("@p3", _Comment));
                _para.Add(new MySqlParameter("@p4", _Year));
                _para.Add(new MySqlParameter("@p5", _Date));
                _para.Add(new MySqlParameter("@p6", _Teller));
                exq.InsertUpdate("INSERT INTO tbllec_resabstraction(RegNo,Description,Comment,Year,Date,Teller) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
            }
            /// <summary>
            /// Deletes one research-abstract row by ID.
            /// </summary>
            public static void tbllec_resabstractionDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_resabstraction WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// There are 17 values. NICCopy, Photo, Certificate, Tor and Award are strings, as are
            /// the bank fields AccountName, AccountNo, Branch and BankName.
            /// </summary>
            public static void tbllec_officeinfoInsert(string _RegNo, string _Panel, string _IntevDate, string _CommencementDate, string _Remuneration, string _Comment, string _Date, string _Teller, string _NICCopy, string _Photo, string _Certificate, string _Tor, string _Award, string _AccountName, string _AccountNo, string _Branch, string _BankName)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _RegNo));
                _para.Add(new MySqlParameter("@p2", _Panel));
                _para.Add(new MySqlParameter("@p3", _IntevDate));
                _para.Add(new MySqlParameter("@p4", _CommencementDate));
                _para.Add(new MySqlParameter("@p5", _Remuneration));
                _para.Add(new MySqlParameter("@p6", _Comment));
                _para.Add(new MySqlParameter("@p7", _Date));
                _para.Add(new MySqlParameter("@p8", _Teller));
                _para.Add(new MySqlParameter("@p9", _NICCopy));
                _para.Add(new MySqlParameter("@p10", _Photo));
                _para.Add(new MySqlParameter("@p11", _Certificate));
                _para.Add(new MySqlParameter("@p12", _Tor));
                _para.Add(new MySqlParameter("@p13", _Award));
                _para.Add(new MySqlParameter("@p14", _AccountName));
                _para.Add(new MySqlParameter("@p15", _AccountNo));
                _para.Add(new MySqlParameter("@p16", _Branch));
                _para.Add(new MySqlParameter("@p17", _BankName));
                exq.InsertUpdate("INSERT INTO tbllec_officeinfo(RegNo,Panel,IntevDate,CommencementDate,Remuneration,Comment,Date,Teller,NICCopy,Photo,Certificate,Tor,Award,AccountName,AccountNo,Branch,BankName) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17)", _para);
            }
            /// <summary>
            /// Changes the interview, commencement and remuneration details of one office-info row
            /// found by ID. The document and bank fields set on insert are not touched.
            /// </summary>
            public static void tbllec_officeinfoUpdate(string _Panel, string _IntevDate, string _CommencementDate, string _Remuneration, string _RemunerationType, string _Comment, string _Date, string _Teller, string _ID)
            {
                // Each column keeps its insert number, and @p6 is now RemunerationType, a column
                // that the insert does not fill. The row ID is @p10.
                _para.Clear();
                _para.Add(new MySqlParameter("@p2", _Panel));
                _para.Add(new MySqlParameter("@p3", _IntevDate));
                _para.Add(new MySqlParameter("@p4", _CommencementDate));
                _para.Add(new MySqlParameter("@p5", _Remuneration));
                _para.Add(new MySqlParameter("@p6", _RemunerationType));
                _para.Add(new MySqlParameter("@p7", _Comment));
                _para.Add(new MySqlParameter("@p8", _Date));
                _para.Add(new MySqlParameter("@p9", _Teller));
                _para.Add(new MySqlParameter("@p10", _ID));
                exq.InsertUpdate("UPDATE tbllec_officeinfo SET Panel=@p2, IntevDate=@p3, CommencementDate=@p4, Remuneration=@p5, RemunerationType=@p6, Comment=@p7, Date=@p8, Teller=@p9 WHERE ID LIKE @p10", _para);
            }
            /// <summary>
            /// Deletes one office-info row by ID.
            /// </summary>
            public static void tbllec_officeinfoDelete(string _ID)
            {
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ID));
                exq.InsertUpdate("DELETE FROM tbllec_officeinfo WHERE ID LIKE @p1 ", _para);
            }
            /// <summary>
            /// With no logo, the row is inserted without the Logo column. With a logo, a separate
            /// statement is used.
            /// </summary>
            public static void tblCompanyInsert(string _CompanyName, string _Address, string _Address2, string _Tel, string _Web, string _Email, byte[] _Logo)
            {
                // A non-null logo is also copied into the shared _imgPara. Nothing here clears it,
                // so it keeps the last logo given.
                if (_Logo != null) _imgPara.Value = _Logo;
                _para.Clear();
                // The arguments come as Address, Address2, Tel, but the columns run Address, Tel,
                // Address2. So @p3 carries _Tel and @p4 carries _Address2, matching the column
                // order.
                _para.Add(new MySqlParameter("@p1", _CompanyName));
                _para.Add(new MySqlParameter("@p2", _Address));
                _para.Add(new MySqlParameter("@p3", _Tel));
                _para.Add(new MySqlParameter("@p4", _Address2));
                _para.Add(new MySqlParameter("@p5", _Web));
                _para.Add(new MySqlParameter("@p6", _Email));
                // A null logo takes the six-column insert.
                if (_Logo == null)
                {
                    exq.InsertUpdate("INSERT INTO tblcompany(CompanyName,Address,Tel,Address2,Web,Email) VALUES(@p1,@p2,@p3,@p4,@p5,@p6)", _para);
                }
                else
                {
                    // A byte[] value makes MySqlParameter infer a blob type, so the image bytes
                    // are sent as binary.
                    _para.Add(new MySqlParameter("@p7", _Logo));
                    exq.InsertUpdate("INSERT INTO tblCompany(CompanyName,Address,Tel,Address2,Web,Email,Logo) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)",_para);
                }
            }
            #region License
            /// <summary>
            /// All licence fields, including the dates and Remain, are passed and stored as
            /// strings.
            /// </summary>
            public static void tbllicenseInsert(string _ProductID, string _Serial, string _Status, string _InstallDate, string _ExpireDate, string _Remain, string _LastOpen)
            {
                // Seven values, all strings, including the two dates and Remain, so any date
                // arithmetic on them is left to the reader of the table.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _ProductID));
                _para.Add(new MySqlParameter("@p2", _Serial));
                _para.Add(new MySqlParameter("@p3", _Status));
                _para.Add(new MySqlParameter("@p4", _InstallDate));
                _para.Add(new MySqlParameter("@p5", _ExpireDate));
                _para.Add(new MySqlParameter("@p6", _Remain));
                _para.Add(new MySqlParameter("@p7", _LastOpen));
                exq.InsertUpdate("INSERT INTO tbllicense(ProductID,Serial,Status,InstallDate,ExpireDate,Remain,LastOpen) VALUES(@p1,@p2,@p3,@p4,@p5,@p6,@p7)", _para);
            }
            public static void tblLicenseUpdateLastOpen(string _LastOpen, string _ID)
            {
                // Only LastOpen changes. The row is chosen by the ID in @p2.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _LastOpen));
                _para.Add(new MySqlParameter("@p2", _ID));
                exq.InsertUpdate("UPDATE tblLicense SET LastOpen=@p1 WHERE ID LIKE @p2 ", _para);
            }
            #endregion
            #region DB_Backup
            /// <summary>
            /// Records one backup entry with the date and the value passed in _FileL.
            /// </summary>
            public static void tbldbbackupInsert(string _Date, string _FileL)
            {
                // Two values: the date text and the _FileL text, stored in the Date and FileL
                // columns.
                _para.Clear();
                _para.Add(new MySqlParameter("@p1", _Date));
                _para.Add(new MySqlParameter("@p2", _FileL));
                exq.InsertUpdate("INSERT INTO tbldbbackup(Date,FileL) VALUES(@p1,@p2)", _para);
            }
            #endregion
    }
}
