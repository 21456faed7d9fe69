using System;
using System.Drawing;
using System.Globalization;

namespace ValviTro
{
    /// <summary>
    /// Colours as text for the XML settings: a known colour by its name, any other as #AARRGGBB.
    /// </summary>
    public class C_ColorConverter
    {
        public static string ConvertToString(Color color)
        {
            if (color.IsEmpty)
            {
                return "";
            }
            if (color.IsNamedColor)
            {
                return color.Name;
            }
            return "#" + color.ToArgb().ToString("X8");
        }

        public static Color ConvertToColor(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Color.Empty;
            }
            if (text.StartsWith("#"))
            {
                return Color.FromArgb(int.Parse(text.Substring(1), NumberStyles.HexNumber));
            }
            return Color.FromName(text);
        }
    }
}
