using System.Windows.Forms;

namespace SolneNex.View
{
    /// <summary>
    /// Base form of the newer screens; HeaderText is the screen's title.
    /// </summary>
    public class UnivoForm : Form
    {
        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
