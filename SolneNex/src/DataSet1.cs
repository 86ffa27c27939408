/*
 * Builds an untyped DataSet of sixteen named tables, each created from a comma-separated column
 * list. Code that fills a report finds its table and columns by these exact names, so renaming an
 * entry here changes what that code must use.
 */
using System.Data;

namespace SolneNex
{
    /// <summary>
    /// The report tables that the screens fill before printing; every column holds text.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            // Column names are used exactly as written, for example Surame and Qulification, so
            // code that fills them must spell them the same way.
            AddTable("rptLecturer", "LecID,Surame,Name,Address,Email,Fax,Designation,Tel,LandNo,NIC,Department,Type,Nationality,DOB,Title,Web,Religion,CivilStatus,Congregation,Province,Clergy,img");
            AddTable("rptAcademic", "AcdType,AcdDescription,AcdInstitute,AcdYear");
            AddTable("rptProfessional", "ProDescription,ProYear");
            AddTable("rptCarrier", "CarSubject,CarInstitute,CarType,CarYear");
            AddTable("rptEmployment", "EmpType,EmpOrganization,EmpDepartment,EmpDesignation,EmpJoin,EmpLeft");
            AddTable("rptExpertise", "ExpField,ExpDescription,ExpYear");
            AddTable("rptResearch", "ResCurrentArea,ResTime,ResTitle,ResLocation,ResInstitute,ResOrganization,ResCapacity");
            AddTable("rptConsultancy", "ConArea,ConPlace,ConCountry,ConYear");
            AddTable("rptPublication", "PubDescription,PubYear");
            AddTable("rptResAbstractiom", "ResAbsDescription,ResAbsYear");
            AddTable("rptOfzUse", "IntwDate,InvwPnl,CommencementDate,Monthly");
            AddTable("rptBank", "BankName,AccountName,AccountNo,Branch");
            AddTable("rptOfzUse2", "ID,Award,Photo,Certificate,Tor");
            AddTable("rptTranscript", "ProtocolNo,Course,RegNo,AcademicYear,Name,DOB,DateConferred,DateofIssue,Time,FinalGrade,Summary,Qulification,Des");
            AddTable("rptTranscriptBody", "SubjectCode,Subject,Semester,ECTS,Marks,Section,SectionOrder,TotECTS,AvMarks");
            AddTable("rptTranscriptFooter", "Section,Average,ECTS,AverageTot,ECTSTot,LastGrade");
        }

        private void AddTable(string name, string columns)
        {
            // Tables.Add throws DuplicateNameException if the name is already present, so each
            // table name may appear only once.
            DataTable t = Tables.Add(name);
            // Split(',') keeps any spaces, so a list must have none around its commas. A repeated
            // column name in one list throws DuplicateNameException.
            foreach (string c in columns.Split(','))
                t.Columns.Add(c);
        }
    }
}
