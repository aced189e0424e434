using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CodeTecLib
{
    /// <summary>
    /// Number parsing and formatting for the forms. Text is read and written with the invariant
    /// culture: the key filters below only let in the digits 0-9 and a dot.
    /// </summary>
    public static class CodeTecNumbers
    {
        /// <summary>
        /// A combo's SelectedValue or a text box's Text as a whole number. Null or blank gives 0;
        /// anything else that is not a whole number also gives 0, after an error box when
        /// showError is set.
        /// </summary>
        public static int GetIntegerNumber(this object value, bool showError = true)
        {
            var text = value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            if (text.Length == 0) return 0;
            if (int.TryParse(text, NumberStyles.Integer | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var number))
                return number;
            if (showError)
                MessageBox.Show("\"" + text + "\" is not a valid whole number.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 0;
        }

        /// <summary>A typed rate as a number; text that is not a number gives 0.</summary>
        public static double GetDoubleNumber(this string text)
        {
            return double.TryParse((text ?? "").Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var number)
                ? number
                : 0;
        }

        /// <summary>Thousands-separated with the given decimals, e.g. 1234.5 with 2 gives "1,234.50".</summary>
        public static string SetCommas(this double value, double decimals)
        {
            return value.ToString("N" + (int)decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>KeyPress filter: only the digits 0-9 and control keys (backspace...).</summary>
        public static void SetOnlyDigit(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !IsDigit(e.KeyChar);
        }

        /// <summary>KeyPress filter: the digits 0-9, control keys and a single dot.</summary>
        public static void SetOnlyDigitWithDot(this object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                var text = (sender as Control)?.Text ?? "";
                var selected = (sender as TextBoxBase)?.SelectedText ?? "";
                e.Handled = text.Contains(".") && !selected.Contains(".");
                return;
            }
            e.Handled = !char.IsControl(e.KeyChar) && !IsDigit(e.KeyChar);
        }

        /// <summary>The value less percent of it: 1000 with 30 gives 700.</summary>
        public static double SetDiscount(this double value, double percent)
        {
            return value - value * percent / 100;
        }

        /// <summary>
        /// The reverse of SetDiscount: the percent that takes value down to discounted
        /// (1000 to 700 gives 30). A value of 0 gives 0.
        /// </summary>
        public static double GetDiscountPercentage(this double value, double discounted)
        {
            return value == 0 ? 0 : (value - discounted) / value * 100;
        }

        /// <summary>Only the digits of the text: "INV-0057" gives "0057".</summary>
        public static string RemoveNoneDigitChars(this string text)
        {
            return new string((text ?? "").Where(IsDigit).ToArray());
        }

        private static bool IsDigit(char c) => c >= '0' && c <= '9';
    }
}
