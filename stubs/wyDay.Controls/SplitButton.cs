// Stand-in for wyDay.Controls.SplitButton (wyDay SplitButton, not served on NuGet): a button that
// opens its SplitMenuStrip below itself when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace wyDay.Controls
{
    public class SplitButton : Button
    {
        public ContextMenuStrip SplitMenuStrip { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            SplitMenuStrip?.Show(this, new Point(0, Height));
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (SplitMenuStrip == null) return;
            // The drop-down arrow at the right edge.
            int x = Width - 14, y = Height / 2 - 2;
            pevent.Graphics.FillPolygon(SystemBrushes.ControlText,
                new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }
}
