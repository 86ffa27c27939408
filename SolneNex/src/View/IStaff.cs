/*
 * View contract for the staff record screen, read and written by the StaffController attached
 * through SetController. It covers identity fields (Type, names, RegNo, Title, NIC, Passport,
 * DOB), contact details, and Department, Congregation, Province, Diocese and Religion.
 */
using System;
using SolneNex.Common;
using SolneNex.Controller;

namespace SolneNex.View
{
    public interface IStaff
    {
        
        int ID { get; set; }
        string Type { get; set; }
        string StaffName { get; set; }
        string RegNo { get; set; }
        string Title { get; set; }
        string Surname { get; set; }
        string Address { get; set; }
        string Designation { get; set; }
        string Mobile { get; set; }
        string ResidanceTel { get; set; }
        string Fax { get; set; }
        string Email { get; set; }
        string DeviceID { get; set; }
        string Nationality { get; set; }
        /// <summary>
        /// DOB is a plain DateTime, so the view must always supply a date and cannot leave it
        /// empty.
        /// </summary>
        DateTime DOB { get; set; }
        string Web { get; set; }
        string NIC { get; set; }
        string Passport { get; set; }
        string CivilStatus { get; set; }
        string Department { get; set; }
        string Congregation { get; set; }
        string Province { get; set; }
        string Diocese { get; set; }
        string Religion { get; set; }
        /// <summary>
        /// Uses the shared Status enum, so PENDING, APPROVED and REJECTED are also valid alongside
        /// ACTIVE and INACTIVE.
        /// </summary>
        Status Status { get; set; }
        void SetController(StaffController staffController);
    }
}
