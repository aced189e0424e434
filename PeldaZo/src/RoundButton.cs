/*
 * Flat button with rounded corners. OnPaint lets the base button paint, then outlines a rounded
 * rectangle over the full bounds and draws a thicker inset outline. Finally it clips the control
 * to the outer shape through Region. The three appearance properties have no repaint logic of
 * their own. Their values are copied into FlatAppearance and read on each paint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PeldaZo
{
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(RoundButton), "RoundButton.bmp")]
    public sealed class RoundButton : Button
    {
        private int _bottom;
        private int _left;
        private int _right;
        private int _top;

        [Category("Appearance"), Description("Corner Radius")]
        public int CornerRadius { get; set; }
        [Category("Appearance"), Description("Border Size")]
        public int BorderSize { get; set; }
        [Category("Appearance"), Description("Border Color")]
        public Color BorderColor { get; set; }

        /// <summary>
        /// FlatAppearance is set up front to match the defaults, so the flat border agrees before
        /// the first paint.
        /// </summary>
        public RoundButton()
        {
            CornerRadius = 20;
            BorderColor = Color.LightGray;
            BorderSize = 2;
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.White;
            FlatAppearance.BorderColor = BorderColor;
            FlatAppearance.BorderSize = BorderSize;
            this.Font = new Font("VAGRounded-Light", 15, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.ForeColor = Color.FromArgb(84, 33, 107);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            var pen = new Pen(BorderColor);
           
            var path = new GraphicsPath();
            FlatAppearance.BorderColor = BorderColor;
            FlatAppearance.BorderSize = BorderSize;
            // Bounds come from the current size on every paint, so a resize reshapes the outline.
            _top = 0;
            _left = 0;
            _right = Width;
            _bottom = Height;

            // CornerRadius is each arc's bounding width and height, so a corner curves over that
            // many pixels. The arcs run top-left, top-right, bottom-right, bottom-left, and
            // CloseAllFigures joins them.
            path.AddArc(_left, _top, CornerRadius, CornerRadius, 180, 90);
            path.AddArc(_right - CornerRadius, _top, CornerRadius, CornerRadius, 270, 90);
            path.AddArc(_right - CornerRadius, _bottom - CornerRadius, CornerRadius, CornerRadius, 0, 90);
            path.AddArc(_left, _bottom - CornerRadius, CornerRadius, CornerRadius, 90, 90);
            path.CloseAllFigures();
            pevent.Graphics.DrawPath(pen, path);

            // Inner outline is offset a pixel or more inward and drawn with a BorderSize-wide pen.
            var p = 1;
            var pen1 = new Pen(BorderColor, BorderSize);
            
            var path1 = new GraphicsPath();
            path1.AddArc(_left + p + 1, _top + p, CornerRadius, CornerRadius, 180, 100);
            path1.AddArc(_right - CornerRadius - p - 2, _top + p, CornerRadius, CornerRadius, 270, 90);
            path1.AddArc(_right - CornerRadius - p - 2, _bottom - CornerRadius - p - 1, CornerRadius, CornerRadius, 0, 90);
            path1.AddArc(_left + p + 1, _bottom - CornerRadius - p, CornerRadius, CornerRadius, 95, 95);
            pevent.Graphics.DrawPath(pen1, path1);

            // The new Region clips drawing and mouse hits to the outer path, cutting off the
            // square corners.
            Region = new Region(path);
        }
    }
}
