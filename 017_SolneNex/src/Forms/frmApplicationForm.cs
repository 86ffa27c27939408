using System.Windows.Forms;

namespace SolneNex.Forms
{
    public class frmApplicationForm : Form
    {
        public Button btnSave = new Button();

        public void LoadCom()
        {
        }

        public void LoadData(string appNo)
        {
        }
    }
}
