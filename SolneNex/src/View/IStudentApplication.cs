/*
 * View contract for the student application form, read and written by the controller attached
 * through SetController. It holds the status, reference and application numbers, program and
 * academic year, and personal and contact details. It then holds OL, AL, Cer, Dip and Deg
 * qualification groups and a final block of Department, Organization, Designation, Duration,
 * Semester, Month and Total.
 */
using System;
using SolneNex.Common;
using SolneNex.Controller;
using SolneNex.Model;

namespace SolneNex.View
{
    public interface IStudentApplication
    {
        /// <summary>
        /// Typed with the shared Status enum, unlike every other field here except the dates and
        /// objProgram.
        /// </summary>
        Status StudentStatus { get; set; }
        string RefID { get; set; }
        DateTime Date { get; set; }
        ProgramSetup objProgram { get; set; }
        string AcademicYear { get; set; }
        string AppNo { get; set; }
        string Surname { get; set; }
        string StudentName { get; set; }
        DateTime DOB { get; set; }
        string Country { get; set; }
        string NIC { get; set; }
        string TelMobile { get; set; }
        string TelHome { get; set; }
        string Marita { get; set; }
        string Diocese { get; set; }
        string Address { get; set; }
        string Email { get; set; }
        /// <summary>
        /// The OL and AL groups keep their years, admission numbers and results as strings, so no
        /// numeric range is enforced by this contract.
        /// </summary>
        string OLYear { get; set; }
        string OLAddmitionNo { get; set; }
        string OLEnglish { get; set; }
        string OLMaths { get; set; }
        string OLSceince { get; set; }
        string OLLanguage { get; set; }
        string ALYear { get; set; }
        string ALAdmissionNo { get; set; }
        string ALResult { get; set; }
        string ALSection { get; set; }
        /// <summary>
        /// The Cer, Dip and Deg groups repeat the same three fields, In, Year and Ins, in the same
        /// order.
        /// </summary>
        string CerIn { get; set; }
        string CerYear { get; set; }
        string CerIns { get; set; }
        string DipIn { get; set; }
        string DipYear { get; set; }
        string DipIns { get; set; }
        string DegIn { get; set; }
        string DegYear { get; set; }
        string DegIns { get; set; }
        string Department { get; set; }
        string Organization { get; set; }
        string Designation { get; set; }
        string Duration { get; set; }
        string Semester { get; set; }
        string Month { get; set; }
        string Total { get; set; }
        void SetController(StudentApplicationController studentApplicationController);
    }
}
