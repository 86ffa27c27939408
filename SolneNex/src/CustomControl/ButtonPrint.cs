/*
 * A flat, bold Print button in white on sea green. It snaps back to 95 by 25 after any resize and,
 * unlike ButtonDelete, raises Click without a prompt.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.CustomControl
{
    class ButtonPrint : System.Windows.Forms.Button
    {
        public ButtonPrint()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Print";
            BackColor = Color.SeaGreen;
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            Font = new System.Drawing.Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = System.Drawing.Color.White;
            Name = "ButtonPrint";
            Size = new System.Drawing.Size(95, 25);
            Resize += new System.EventHandler(btnPrint_Resize);
            UseVisualStyleBackColor = false;
            ImageAlign = ContentAlignment.MiddleRight;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        private void btnPrint_Resize(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(95, 25);
        }
    }
}
