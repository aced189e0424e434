// Stand-in for Syncfusion.Windows.Forms (Syncfusion.Shared.Base / Tools.Windows): Office2010Form,
// ColorPickerButton, BannerTextProvider and the enums the program names. Plain Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
    public enum Office2010Theme { Blue, Silver, Black, Managed }
    public enum ButtonAppearance { Classic, Office2007, Office2010, Metro, Office2016Colorful, Office2016White, Office2016Black, Office2016DarkGray }
    public enum ColorUIGroups { StandardColors = 1, CustomColors = 2, SystemColors = 4 }
    public enum ButtonAdvBorderStyle { Default, Office2007Outlook }
    public enum BannerTextMode { EditMode, FocusMode }
    public enum GridVisualStyles { SystemTheme, Office2013, Office2016Colorful, Office2019White }
    public enum OfficeScrollBars { None, Office2007, Office2010, Metro }

    /// <summary>A plain Form; the Office2010 look properties are accepted and ignored.</summary>
    public class Office2010Form : Form
    {
        public bool DropShadow { get; set; }
        public bool EnableTouchMode { get; set; }
        public bool UseOffice2010SchemeBackColor { get; set; }
        public HorizontalAlignment CaptionAlign { get; set; }
        public Font CaptionFont { get; set; }
        public Color CaptionForeColor { get; set; }
        public Office2010Theme ColorScheme { get; set; }
        public bool ApplyAeroTheme { get; set; }
    }

    /// <summary>A button that opens a colour dialog, keeps the chosen colour and raises ColorSelected.</summary>
    public class ColorPickerButton : Button
    {
        private Color _selectedColor = Color.Empty;
        public event EventHandler ColorSelected;
        public bool SelectedAsBackcolor { get; set; }
        public new ButtonAppearance Appearance { get; set; }
        /// <summary>
        /// This is not read: the common colour dialog shows its own palettes, not the groups chosen
        /// here as the library's drop-down does.
        /// </summary>
        public ColorUIGroups ColorGroups { get; set; }
        public string ThemeName { get; set; }
        public Size BeforeTouchSize { get; set; }

        public Color SelectedColor
        {
            get => _selectedColor;
            set
            {
                _selectedColor = value;
                if (SelectedAsBackcolor && !value.IsEmpty) BackColor = value;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dlg = new ColorDialog { Color = SelectedColor, FullOpen = true })
            {
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                SelectedColor = dlg.Color;
            }
            ColorSelected?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerTextInfo
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public BannerTextMode Mode { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Cue text for read-only boxes: appearance only, the text is kept and not drawn.</summary>
    public class BannerTextProvider : Component
    {
        private readonly Dictionary<Control, BannerTextInfo> _infos = new Dictionary<Control, BannerTextInfo>();

        public BannerTextProvider(IContainer container) { container?.Add(this); }

        public void SetBannerText(Control control, BannerTextInfo info) { _infos[control] = info; }
    }
}

namespace Syncfusion.Linq
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source) action(item);
        }
    }
}
