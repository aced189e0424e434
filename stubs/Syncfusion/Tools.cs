// Stand-in for Syncfusion.Windows.Forms.Tools (Syncfusion.Tools.Windows): the number and currency
// boxes, CurrencyEdit, ButtonEditChildButton, ContextMenuStripEx, TabControlAdv/TabPageAdv and
// toolstripitem, as plain Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public enum ButtonTypes { None, Calculator, Vista, DropDown, Browse }
    public enum TabSizeMode { Normal, Fixed, FillToRight, FixedWithoutScroll }

    /// <summary>
    /// A TextBox holding a number: typed or assigned text is parsed at once (current culture),
    /// a value set from code is written back as text (so TextChanged fires), and on Leave the
    /// value is clamped to MinValue/MaxValue and re-formatted.
    /// </summary>
    public abstract class NumberTextBoxBase : TextBox, ISupportInitialize
    {
        private decimal _value;
        private bool _setting;
        internal decimal? Min, Max;

        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        internal decimal Value
        {
            get => _value;
            set
            {
                if (Min.HasValue && value < Min.Value) value = Min.Value;
                if (Max.HasValue && value > Max.Value) value = Max.Value;
                _value = value;
                _setting = true;
                try { base.Text = Format(value); }
                finally { _setting = false; }
            }
        }

        internal abstract string Format(decimal value);
        internal virtual NumberFormatInfo FormatInfo => CultureInfo.CurrentCulture.NumberFormat;

        internal static decimal FromDouble(double d) =>
            double.IsNaN(d) || double.IsInfinity(d) ? 0m : d >= (double)decimal.MaxValue ? decimal.MaxValue : d <= (double)decimal.MinValue ? decimal.MinValue : (decimal)d;

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_setting)
            {
                var text = Text.Replace("%", "").Trim();
                if (text.Length == 0 || text == "-") _value = 0m;
                else if (decimal.TryParse(text, NumberStyles.Any, FormatInfo, out var v) ||
                         decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out v)) _value = v;
                else if (double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) _value = FromDouble(d);
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Value = _value;
            base.OnLeave(e);
        }
    }

    public class DoubleTextBox : NumberTextBoxBase
    {
        private int _digits = 2;
        public double DoubleValue { get => (double)Value; set => Value = FromDouble(value); }
        public double MinValue { get => (double)(Min ?? decimal.MinValue); set => Min = FromDouble(value); }
        public double MaxValue { get => (double)(Max ?? decimal.MaxValue); set => Max = FromDouble(value); }
        public int NumberDecimalDigits { get => _digits; set { _digits = value; if (!Focused) Value = Value; } }
        internal override string Format(decimal value) => value.ToString("N" + _digits, FormatInfo);
    }

    public class CurrencyTextBox : NumberTextBoxBase
    {
        private readonly NumberFormatInfo _nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

        public decimal DecimalValue { get => Value; set => Value = value; }
        public decimal MinValue { get => Min ?? decimal.MinValue; set => Min = value; }
        public decimal MaxValue { get => Max ?? decimal.MaxValue; set => Max = value; }
        public int CurrencyDecimalDigits { get => _nfi.CurrencyDecimalDigits; set { _nfi.CurrencyDecimalDigits = value; Reformat(); } }
        public string CurrencySymbol { get => _nfi.CurrencySymbol; set { _nfi.CurrencySymbol = value ?? ""; Reformat(); } }
        public int CurrencyPositivePattern { get => _nfi.CurrencyPositivePattern; set { _nfi.CurrencyPositivePattern = value; Reformat(); } }
        public int CurrencyNegativePattern { get => _nfi.CurrencyNegativePattern; set { _nfi.CurrencyNegativePattern = value; Reformat(); } }

        internal override NumberFormatInfo FormatInfo => _nfi;
        internal override string Format(decimal value) => value.ToString("C", _nfi);
        private void Reformat() { if (!Focused) Value = Value; }
    }

    public class IntegerTextBox : NumberTextBoxBase
    {
        public long IntegerValue { get => (long)Value; set => Value = value; }
        public long MinValue { get => (long)(Min ?? long.MinValue); set => Min = value; }
        public long MaxValue { get => (long)(Max ?? long.MaxValue); set => Max = value; }
        internal override string Format(decimal value) => decimal.Truncate(value).ToString("0", FormatInfo);
    }

    public class PercentTextBox : NumberTextBoxBase
    {
        public double PercentValue { get => (double)Value; set => Value = FromDouble(value); }
        internal override string Format(decimal value) => value.ToString("N2", FormatInfo) + " %";
    }

    public class TextBoxExt : TextBox, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// ButtonType and the styling properties are only stored, so this shows as a plain button,
    /// whereas Syncfusion draws the button according to its ButtonType.
    /// </summary>
    public class ButtonEditChildButton : Button
    {
        public ButtonTypes ButtonType { get; set; }
        public ButtonAdvBorderStyle BorderStyleAdv { get; set; }
        public int PreferredWidth { get; set; }
        public Color ComboEditBackColor { get; set; }
        public string ThemeName { get; set; }
        public Size BeforeTouchSize { get; set; }
    }

    /// <summary>A CurrencyTextBox in a panel; the calculator button is kept hidden.</summary>
    public class CurrencyEdit : UserControl, ISupportInitialize
    {
        public CurrencyEdit()
        {
            TextBox = new CurrencyTextBox { Dock = DockStyle.Fill };
            CalculatorButton = new ButtonEditChildButton { Visible = false };
            TextBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(TextBox);
            Height = TextBox.Height;
        }

        public CurrencyTextBox TextBox { get; }
        public ButtonEditChildButton CalculatorButton { get; }
        public decimal DecimalValue { get => TextBox.DecimalValue; set => TextBox.DecimalValue = value; }
        [Browsable(true)]
        public override string Text { get => TextBox?.Text ?? ""; set { if (TextBox != null) TextBox.Text = value; } }
        public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }
        /// <summary>
        /// ShowCalculator is only stored, so setting it to true shows no calculator here, unlike
        /// Syncfusion's CurrencyEdit.
        /// </summary>
        public bool ShowCalculator { get; set; }
        public ButtonAppearance ButtonStyle { get; set; }
        public string ThemeName { get; set; }
        public bool UseVisualStyle { get; set; }
        public Size BeforeTouchSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); TextBox.Focus(); }
    }

    /// <summary>
    /// MetroColor, Style and ThemeName are only stored, so the menu keeps the standard
    /// ContextMenuStrip look, whereas Syncfusion paints it in the chosen style.
    /// </summary>
    public class ContextMenuStripEx : ContextMenuStrip
    {
        public enum ContextMenuStyle { Default, Metro, Office2016Colorful }
        public Color MetroColor { get; set; }
        public ContextMenuStyle Style { get; set; }
        public string ThemeName { get; set; }
    }

    public class TabControlAdv : TabControl, ISupportInitialize
    {
        public Font ActiveTabFont { get; set; }
        public int AdjustTopGap { get; set; }
        public Size BeforeTouchSize { get; set; }
        public bool LabelEdit { get; set; }
        public int ReservedSpace { get; set; }
        /// <summary>
        /// Declared with new, this SizeMode hides TabControl.SizeMode, so a value set here never
        /// reaches the base control's tab sizing. Like ActiveTabFont, TabPanelBackColor and the
        /// theme settings, it changes nothing on screen here, unlike in Syncfusion's TabControlAdv.
        /// </summary>
        public new TabSizeMode SizeMode { get; set; }
        public Color TabPanelBackColor { get; set; }
        public string ThemeName { get; set; }
        public bool ThemesEnabled { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A TabPage whose Show/Hide put the tab back into, or take it out of, its TabControl.</summary>
    public class TabPageAdv : TabPage
    {
        private TabControl _owner;
        private int _index;

        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ThemesEnabled { get; set; }

        public new void Hide()
        {
            if (Parent is TabControl tc)
            {
                _owner = tc;
                _index = tc.TabPages.IndexOf(this);
                tc.TabPages.Remove(this);
            }
        }

        public new void Show()
        {
            if (Parent == null && _owner != null)
                _owner.TabPages.Insert(Math.Min(_index, _owner.TabPages.Count), this);
        }
    }

    public class toolstripitem : ToolStripMenuItem
    {
    }
}
