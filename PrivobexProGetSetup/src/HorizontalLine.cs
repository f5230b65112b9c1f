/*
 * Draws a two-pixel divider docked to the bottom of its parent: a dark gray top row over a
 * near-white row, which gives an etched look.
 */
using System.Windows.Forms;

namespace Privobex.ProGet.Setup
{
    internal sealed class HorizontalLine : UserControl
    {
        public HorizontalLine()
        {
            this.Dock = DockStyle.Bottom;
            this.Height = 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawLine(System.Drawing.Pens.DarkGray, 0, 0, this.ClientSize.Width, 0);
            e.Graphics.DrawLine(System.Drawing.Pens.WhiteSmoke, 0, 1, this.ClientSize.Width, 1);

            base.OnPaint(e);
        }
    }
}
