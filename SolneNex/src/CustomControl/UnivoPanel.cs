using System.Drawing;
using System.Windows.Forms;

namespace SolneNex.CustomControl
{
    /// <summary>
    /// A panel that shows SubText as its caption along the top edge.
    /// </summary>
    class UnivoPanel : Panel
    {
        private string _subText = "";

        public string SubText
        {
            get { return _subText; }
            set { _subText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font f = new Font("Arial", 9.0F, FontStyle.Bold))
                e.Graphics.DrawString(_subText, f, Brushes.DimGray, 4, 4);
        }
    }
}
