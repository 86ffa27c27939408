using System.Drawing;
using System.Windows.Forms;
using SolneNex.Sys;

namespace SolneNex.Forms
{
    public class Company : Form, ICompany
    {
        private CompanyController _controller;

        public string CompanyName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Email { get; set; }
        public string Web { get; set; }
        public string TP { get; set; }
        public Image Logo { get; set; }

        public void SetController(CompanyController companyController)
        {
            _controller = companyController;
        }
    }
}
