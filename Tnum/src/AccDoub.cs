/*
 * Restricts what users can type into WinForms text controls and pads numeric entries to a fixed
 * number of decimal places when focus leaves. Callers pass a list of controls to one of the public
 * SetFormat methods. Each method attaches the private handlers below to every control's Enter,
 * KeyPress and Leave events. KeyPress handlers cancel a keystroke by setting Handled, and Leave
 * handlers rewrite Text. Handlers are only added, so repeated calls on the same control attach
 * them again. The numeric handlers cast the sender to TextBox, so every control passed to those
 * methods must be a TextBox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Tnum
{
    public class AccDoub
    {
        /// <summary>
        /// Whole-number fields: only digits and backspace get through, and an empty field becomes
        /// "0" on leave.
        /// </summary>
        public void SetFormat0(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.Enter += new EventHandler(txtkeyenter);
                ctr.KeyPress += new KeyPressEventHandler(txtNumkeypress);
                ctr.Leave += new EventHandler(txtkeyleave0);
            }
        }

        /// <summary>
        /// Two-decimal fields: digits, backspace and a single dot are allowed, and the text is
        /// padded to two places on leave.
        /// </summary>
        public void SetFormat0_00(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.Enter += new EventHandler(txtkeyenter);
                ctr.KeyPress += new KeyPressEventHandler(txtkeypress);
                ctr.Leave += new EventHandler(txtkeyleave0_00);
            }
        }

        public void SetFormat0_000(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.Enter += new EventHandler(txtkeyenter);
                ctr.KeyPress += new KeyPressEventHandler(txtkeypress);
                ctr.Leave += new EventHandler(txtkeyleave0_000);
            }
        }
        /// <summary>
        /// One-decimal fields: "" becomes "0.0", while "7" and "7." both become "7.0" on leave.
        /// </summary>
        public void SetFormat0_0(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.Enter += new EventHandler(txtkeyenter);
                ctr.KeyPress += new KeyPressEventHandler(txtkeypress);
                ctr.Leave += new EventHandler(txtkeyleave0_0);
            }
        }
        /// <summary>
        /// Letters and digits only, with no Enter or Leave handling.
        /// </summary>
        public void SetFormatLN(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.KeyPress += new KeyPressEventHandler(txtLNkeypress);
            }
        }

        public void SetFormatStrOn(List<Control> txt)
        {
            SetFormatStrOn(txt, 0);
        }
        /// <summary>
        /// An upper value of 1 forces uppercase, but only on TextBox controls; other controls still
        /// get the key filter.
        /// </summary>
        public void SetFormatStrOn(List<Control> txt, int upper)
        {
            foreach (Control ctr in txt)
            {
                if (upper == 1)
                {
                    if (ctr is TextBox)
                        ((TextBox)ctr).CharacterCasing = CharacterCasing.Upper;
                }
                ctr.KeyPress += new KeyPressEventHandler(txtStrkeypress);
            }
        }

        /// <summary>
        /// Uses the same key filter as SetFormat0 but does not fill in a default value on leave.
        /// </summary>
        public void SetFormatNumOn(List<Control> txt)
        {
            foreach (Control ctr in txt)
            {
                ctr.KeyPress += new KeyPressEventHandler(txtNumkeypress);
            }
        }

        private void txtkeyenter(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Pads to two decimal places based on the decimals already typed: "" becomes "0.00", "7"
        /// becomes "7.00", "7." becomes "7.00" and "7.5" becomes "7.50". Text that already has two
        /// digits after the dot is left unchanged.
        /// </summary>
        private void txtkeyleave0_00(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "" || ((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0.00";
           
            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.\\d") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d"))
                ((TextBox)sender).Text += "0";
            else if (!Regex.IsMatch(((TextBox)sender).Text, "\\."))
                ((TextBox)sender).Text += ".00";
            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d"))
                ((TextBox)sender).Text += "00";
        }
        /// <summary>
        /// Pads to three decimal places on leave. For example, "" becomes "0.000", "7" becomes
        /// "7.000", "7.5" becomes "7.500" and "7.25" becomes "7.250".
        /// </summary>
        private void txtkeyleave0_000(object sender, EventArgs e)
        {
            // A dot with no digit after it, as in "7.", falls through to the last branch and gets
            // "000". Three or more decimals are left unchanged.
            if (((TextBox)sender).Text == "" || ((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0.000";

            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.\\d") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d"))
                ((TextBox)sender).Text += "00";
            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d\\d"))
                ((TextBox)sender).Text += "0";
            else if (!Regex.IsMatch(((TextBox)sender).Text, "\\."))
                ((TextBox)sender).Text += ".000";
            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d\\d"))
                ((TextBox)sender).Text += "000";
        }
        private void txtkeyleave0_0(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "" || ((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0.0";

            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.\\d") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d"))
                ((TextBox)sender).Text += "0";
            else if (!Regex.IsMatch(((TextBox)sender).Text, "\\."))
                ((TextBox)sender).Text += ".0";
            else if (Regex.IsMatch(((TextBox)sender).Text, "\\.") && !Regex.IsMatch(((TextBox)sender).Text, "\\.\\d"))
                ((TextBox)sender).Text += "0";
        }

        /// <summary>
        /// Only an empty field is changed; any other text, even a lone ".", is kept.
        /// </summary>
        private void txtkeyleave0(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "" || ((TextBox)sender).Text.Length == 0)
                ((TextBox)sender).Text = "0";
        }
       
        private void txtkeypress(object sender, KeyPressEventArgs e)
        {
            #region textbox get dot
            
                // Rejects a second dot. The check sees the text before the key is applied.
                if (((TextBox)sender).Text.Contains(".") && e.KeyChar == '.')
                {
                    e.Handled = true;
                }
           
            #endregion

            // Backspace is let through so users can still delete characters.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
            {
                // Handled is only ever set to true in this method, so a dot rejected above stays
                // rejected.
                e.Handled = true;
            }
         
        }

        private void txtLNkeypress(object sender, KeyPressEventArgs e)
        {
            // The backspace character also fails this test and is cancelled.
            if (!char.IsLetterOrDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtStrkeypress(object sender, KeyPressEventArgs e)
        {
            // Cancels only digit keys; letters, punctuation, backspace and dots all pass.
            if (char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void txtNumkeypress(object sender, KeyPressEventArgs e)
        {
            // The trailing dot test cancels '.' even though the bracketed part allows it. As a
            // result only digits and backspace get through, so typing "3.5" leaves "35".
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.') || e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
    }
}
