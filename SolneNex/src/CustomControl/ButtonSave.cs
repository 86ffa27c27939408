/*
 * A flat blue Save button with an icon that snaps back to a fixed 95x25 size and raises Click only
 * after a confirmation call returns true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.CustomControl
{
    class ButtonSave : System.Windows.Forms.Button
    {
        public ButtonSave()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = "Save";
            BackColor = Color.DodgerBlue;

            FlatAppearance.BorderSize = 0;
            FlatStyle = FlatStyle.Flat;
            Font = new System.Drawing.Font("Arial", 9.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = System.Drawing.Color.White;
            Location = new System.Drawing.Point(534, 445);
            Name = "ButtonSave";
            Size = new System.Drawing.Size(95, 25);
            TabIndex = 14;
            Resize += new System.EventHandler(btnSave_Resize);
            UseVisualStyleBackColor = false;
            Image = Properties.Resources.iconsave;
            ImageAlign = ContentAlignment.MiddleRight;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        private void btnSave_Resize(object sender, EventArgs e)
        {
            // Any resize, including one from layout or anchoring, snaps back here to 95x25.
            Size = new System.Drawing.Size(95, 25);
        }

        protected override void OnClick(EventArgs e)
        {
            // A false result returns before base.OnClick, so no Click subscriber runs.
            if (!Common.CMM.UMessageBoxC("Confirm to " + this.Text)) return;
            base.OnClick(e);
        }
    }
}
