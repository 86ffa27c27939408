/*
 * A flat, bold Delete button in white on red. It snaps back to 95 by 25 after any resize, and its
 * confirmation prompt is built from its current Text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.CustomControl
{
    class ButtonDelete : System.Windows.Forms.Button
    {
        public ButtonDelete()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Delete";
            BackColor = Color.FromArgb(192, 0, 0);
            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            Font = new System.Drawing.Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = System.Drawing.Color.White;
            Name = "ButtonDelete";
            Size = new System.Drawing.Size(95, 25);
            Resize += new System.EventHandler(btnDelete_Resize);
            UseVisualStyleBackColor = false;
            ImageAlign = ContentAlignment.MiddleRight;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        private void btnDelete_Resize(object sender, EventArgs e)
        {
            // Setting the size again raises Resize once more, but that nested call ends because
            // the size no longer changes.
            Size = new System.Drawing.Size(95, 25);
        }

        protected override void OnClick(EventArgs e)
        {
            // As with ButtonSave, Click handlers run only after the user confirms.
            if (!Common.CMM.UMessageBoxC("Confirm to " + this.Text)) return;
            base.OnClick(e);
        }
    }
}
