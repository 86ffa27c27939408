/*
 * View contract for the company details screen: name, two address lines, email, web, TP and a logo
 * image, plus SetController to attach the CompanyController that drives it.
 */
using System.Drawing;
using SolneNex.Model;

namespace SolneNex.Sys
{
    public interface ICompany
    {

        
            string CompanyName { get; set; }
            string Address1 { get; set; }
            string Address2 { get; set; }
            string Email { get; set; }
            string Web { get; set; }
            string TP { get; set; }
            Image Logo { get; set; }

            void SetController(CompanyController companyController);
    }
}
