using System.Windows.Forms;

namespace ErrorDialog
{
    /// <summary>
    /// Shows an error that a screen caught, naming the screen and the control it came from.
    /// </summary>
    public class Error
    {
        public void setmsg(string msg, string form, Control ctrl, string client)
        {
            MessageBox.Show(msg + "\n\n" + form + (ctrl == null ? "" : " / " + ctrl.Name), client, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
