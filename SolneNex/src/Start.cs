using System;
using System.Windows.Forms;
using SolneNex.Sys;

namespace SolneNex
{
    static class Program
    {
        /// <summary>
        /// The licence check comes first: while no valid key is installed, or the licence table
        /// reports the licence expired or the clock set back, only Activation is shown. Then
        /// Login, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            LicenseController.Instance.LIC_GetLicenseKey();
            if (LicenseStatusInfo.ProductType == null || LicenseController.Instance.LicenseStatus() != "")
            {
                if (MC.avt.ShowDialog() != DialogResult.OK) return;
            }
            if (MC.log.ShowDialog() != DialogResult.OK) return;
            Application.Run(MC.Mainf);
        }
    }
}
