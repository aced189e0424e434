/*
 * Converts a System.Drawing Font to text and back with the converter that TypeDescriptor registers
 * for Font, so that a font can be stored as a string. Both directions return null instead of
 * throwing, whether the font is null or the conversion fails.
 */
namespace DalnoTec.Tools
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;

    public static class FontXmlConverter
    {
        public static string ConvertToString(Font font)
        {
            try
            {
                if (font == null)
                {
                    return null;
                }
                var fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                var result = fontConverter.ConvertToString(font);
                return result;
            }
            catch
            {
                // The failure is swallowed here, and callers see only the null returned below.
                Debug.WriteLine("Unable to convert");
            }

            return null;
        }

        public static Font ConvertToFont(string fontString)
        {
            try
            {
                var fontConverter = TypeDescriptor.GetConverter(typeof(Font));
                var result = (Font)fontConverter.ConvertFromString(fontString);
                return result;
            }
            catch
            {
                Debug.WriteLine("Unable to convert");
            }

            return null;
        }
    }
}
