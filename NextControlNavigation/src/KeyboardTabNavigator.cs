using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NextControlNavigation
{
    /// <summary>
    /// Form control tab order, Enter key and Up key mapping
    /// </summary>
    public class KeyboardTabNavigator
    {
        /// <summary>
        /// Replaced by the caller's list on each goToNextCtrl call, so the handlers index into
        /// whichever list was passed last.
        /// </summary>
        List<Control> ctrlList = new List<Control>(); 
        #region Tab go to next control

        /// <summary>
        /// Reference the controls in a form, set their tab order and map the Enter key and Up key to the controls
        /// </summary>
        /// <param name="ctrl">controls in the form</param>
        public void goToNextCtrl(List<Control> ctrl)
        {
            ctrlList = ctrl;
            if (ctrlList.Count > 0)
                ctrlList[0].Select();
            for(int i=0; i<ctrlList.Count; i++)
            {
                // TabIndex doubles as the control's position in ctrlList; the key handler relies
                // on this to find the neighbouring control.
                ctrlList[i].TabIndex = i;
                // Each call adds another handler, so passing the same control twice makes one key
                // press run twice.
                ctrlList[i].KeyDown += new KeyEventHandler(nxtctrl_KeyDown);
            }
        }

        private void nxtctrl_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                if (((Control)sender).TabIndex + 1 >= ctrlList.Count)
                    return;
                // When the next control is a button, Enter clicks it but leaves focus where it is.
                if(ctrlList[((Control)sender).TabIndex+1] is Button)
                    ((Button)ctrlList[((Control)sender).TabIndex+1]).PerformClick();
                else
                {
                    ctrlList[((Control)sender).TabIndex + 1].Select();
                }
            }
            else if(e.KeyCode == Keys.Up)
            {
                // The first control has no previous one, so Up does nothing there.
                if (((Control)sender).TabIndex - 1 < 0)
                    return;
                ctrlList[((Control)sender).TabIndex-1].Select();
            }
        }
        #endregion
    }
}
