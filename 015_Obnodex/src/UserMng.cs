using System.Windows.Forms;

namespace Obnodex
{
    public partial class UserMng : Form
    {
        public static SQLdr.Datareader dr = new SQLdr.Datareader();
    }
}
