using System.Drawing;

namespace DalraZo.Renderer
{
    /// <summary>
    ///     Draws one kind of box: background, border and clipped text.
    /// </summary>
    public class BoxRenderer
    {
        public BoxRenderer(Color backColor, Color borderColor, Color textColor, FontStyle fontStyle)
        {
            BackColor = backColor;
            BorderColor = borderColor;
            TextColor = textColor;
            FontStyle = fontStyle;
        }

        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color TextColor { get; set; }
        public FontStyle FontStyle { get; set; }

        /// <summary>
        ///     The size of one line of text in this box.
        /// </summary>
        public Size GetTextInfo(Graphics g, Font font)
        {
            // The style is applied to a copy that is disposed here. "Ag" gives a height covering
            // both ascenders and descenders.
            using (var f = new Font(font, FontStyle))
                return Size.Ceiling(g.MeasureString("Ag", f));
        }

        public void DrawBox(Graphics g, Font font, Rectangle r)
        {
            // The cast selects the string overload, because a bare null would be ambiguous with
            // the Brush one.
            DrawBox(g, font, r, (string) null);
        }

        public void DrawBox(Graphics g, Font font, Rectangle r, string text)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var b = new SolidBrush(BackColor))
                g.FillRectangle(b, r);
            using (var p = new Pen(BorderColor))
                g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (string.IsNullOrEmpty(text)) return;
            using (var f = new Font(font, FontStyle))
            using (var b = new SolidBrush(TextColor))
            using (var sf = new StringFormat {Trimming = StringTrimming.EllipsisCharacter})
                g.DrawString(text, f, b, new RectangleF(r.X + 2, r.Y + 1, r.Width - 4, r.Height - 1), sf);
        }

        /// <summary>
        ///     Fill the box with the brush; nothing without a brush.
        /// </summary>
        public void DrawBox(Graphics g, Font font, Rectangle r, Brush brush)
        {
            if (brush == null || r.Width <= 0 || r.Height <= 0) return;
            g.FillRectangle(brush, r);
        }
    }

    /// <summary>
    ///     The renderers of all parts of the schedule controls.
    /// </summary>
    public class RendererSet
    {
        /// <summary>
        /// These fields are public and mutable, so changing one restyles every control that reads
        /// RendererCache.Current.
        /// </summary>
        public BoxRenderer Header = new BoxRenderer(Color.FromArgb(222, 230, 242), Color.SteelBlue, Color.Black, FontStyle.Bold);
        public BoxRenderer HeaderSelected = new BoxRenderer(Color.SteelBlue, Color.SteelBlue, Color.White, FontStyle.Bold);
        public BoxRenderer Item = new BoxRenderer(Color.White, Color.SteelBlue, Color.Black, FontStyle.Regular);
        public BoxRenderer ItemOutside = new BoxRenderer(Color.Gainsboro, Color.SteelBlue, Color.Gray, FontStyle.Regular);
        public BoxRenderer Appointment = new BoxRenderer(Color.FromArgb(255, 250, 225), Color.DarkGray, Color.Black, FontStyle.Regular);
        public BoxRenderer AppointmentSelected = new BoxRenderer(Color.FromArgb(255, 228, 140), Color.Black, Color.Black, FontStyle.Bold);
    }

    /// <summary>
    ///     The visual style shared by all schedule controls.
    /// </summary>
    public static class RendererCache
    {
        /// <summary>
        /// Controls read Current on every paint, so replacing it shows on their next repaint.
        /// </summary>
        public static RendererSet Current { get; set; } = new RendererSet();
    }
}
