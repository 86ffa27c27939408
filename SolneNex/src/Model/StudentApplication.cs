/*
 * Holds one student application as a flat set of settable properties with no logic or validation;
 * its only serialization hint is the JSON name on RefID.
 */
using System;
using Newtonsoft.Json;

namespace SolneNex.Model
{
    public class StudentApplication
    {
        /// <summary>
        /// Integer key, separate from RefID; with default Newtonsoft settings it is written under
        /// its own name, because the "id" key belongs to RefID.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Date and DOB are value types, so an unset one holds DateTime.MinValue rather than null,
        /// while unset string properties are null.
        /// </summary>
        public DateTime Date { get; set; }
        public string AppNo { get; set; }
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
        public string Status { get; set; }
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
        /// <summary>
        /// Maps RefID to the JSON key "id" when writing and reading, so renaming the property keeps
        /// the JSON shape and editing this attribute changes it.
        /// </summary>
        [JsonProperty("id")]
        public string RefID { get; set; }
    }
}
