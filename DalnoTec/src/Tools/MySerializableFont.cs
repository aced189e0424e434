/*
 * Wraps a Font so that XmlSerializer can store it. The Font itself is ignored, and a string
 * element named FontValue is written and read through FontXmlConverter instead. Implicit
 * conversions let settings take and return plain Font values.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace DalnoTec.Tools
{
    public class MySerializableFont
    {
        public MySerializableFont()
        {
            FontValue = null;
        }

        public MySerializableFont(Font font)
        {
            FontValue = font;
        }
        
        [XmlIgnore]
        public Font FontValue { get; set; }

        [XmlElement("FontValue")]
        public string SerializeFontAttribute
        {
            get => FontXmlConverter.ConvertToString(FontValue);
            set => FontValue = FontXmlConverter.ConvertToFont(value);
        }
        
        public static implicit operator Font(MySerializableFont serializableFont)
        {
            // A null wrapper converts to a null Font.
            return serializableFont?.FontValue;
        }

        public static implicit operator MySerializableFont(Font font)
        {
            return new MySerializableFont(font);
        }
    }
}
