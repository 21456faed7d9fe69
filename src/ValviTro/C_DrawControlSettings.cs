using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace ValviTro
{
    /// <summary>
    /// Один текст (водяной знак), который печатается на фотографии
    /// </summary>
    [Serializable]
    public class C_DrawControlSettings
    {
        public enum UnitEnum
        {
            Pixel,
            Percent
        }

        #region Local Variables
        private bool _enabled = true;
        private string _printText = "[#SequenceNumber:000] [#OriginalName]";
        private string _position = "BR";
        private UnitEnum _offsetUnit = UnitEnum.Pixel;
        private UnitEnum _fontSizeUnit = UnitEnum.Percent;
        private PointF _offsetPercent = new PointF(10f, 10f);
        private float _fontSizePercent = 3f;
        private Font _font = new Font("Arial", 14f);
        private Color _foreColor = Color.White;
        private int _opacity = 255;
        private float _angle;
        private int _shadow = 1;
        private RotateFlipType _rotateFlip = RotateFlipType.RotateNoneFlipNone;
        #endregion
        #region Properties
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// The text; [#OriginalName], [#Name], [#SequenceNumber] and [#&lt;EXIF name&gt;] are
        /// replaced for each image.
        /// </summary>
        public string PrintText
        {
            get { return _printText; }
            set { _printText = value; }
        }

        /// <summary>
        /// Two letters: vertical T, M or B, then horizontal L, C or R ("BR" is bottom right).
        /// </summary>
        public string Position
        {
            get { return _position; }
            set { _position = value; }
        }
        public UnitEnum OffsetUnit
        {
            get { return _offsetUnit; }
            set { _offsetUnit = value; }
        }
        public UnitEnum FontSizeUnit
        {
            get { return _fontSizeUnit; }
            set { _fontSizeUnit = value; }
        }

        /// <summary>
        /// The distance from the edges named by Position, in OffsetUnit.
        /// </summary>
        public PointF OffsetPercent
        {
            get { return _offsetPercent; }
            set { _offsetPercent = value; }
        }

        /// <summary>
        /// The text height in percent of the image height, when FontSizeUnit is Percent.
        /// </summary>
        public float FontSizePercent
        {
            get { return _fontSizePercent; }
            set { _fontSizePercent = value; }
        }
        [XmlIgnore]
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }
        [XmlAttribute("Font")]
        public string FontString
        {
            get { return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(_font); }
            set { _font = (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(value); }
        }
        [XmlIgnore]
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }
        [XmlAttribute("ForeColor")]
        public string ForeColorString
        {
            get { return C_ColorConverter.ConvertToString(_foreColor); }
            set { _foreColor = C_ColorConverter.ConvertToColor(value); }
        }

        /// <summary>
        /// Прозрачность от 0 - 255
        /// </summary>
        public int Opacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        /// <summary>
        /// Rotation of the text in degrees, clockwise, around its centre.
        /// </summary>
        public float Angle
        {
            get { return _angle; }
            set { _angle = value; }
        }

        /// <summary>
        /// Pixels by which a dark copy of the text lies behind it; 0 draws none.
        /// </summary>
        public int Shadow
        {
            get { return _shadow; }
            set { _shadow = value; }
        }

        /// <summary>
        /// The rotation applied to the image the text goes on; the text is drawn upright on it.
        /// </summary>
        [XmlIgnore]
        public RotateFlipType RotateFlip
        {
            get { return _rotateFlip; }
            set { _rotateFlip = value; }
        }
        #endregion
        #region Implementation
        public Bitmap Draw(Bitmap bitmap, PropertyItem[] propertyItems, Dictionary<string, object> variables)
        {
            string text = InsertVariables(InsertExifData(_printText, propertyItems), variables);
            if (string.IsNullOrEmpty(text))
            {
                return bitmap;
            }
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                float size = _fontSizeUnit == UnitEnum.Percent ? Math.Max(1f, bitmap.Height * _fontSizePercent / 100f) : _font.SizeInPoints * graphics.DpiY / 72f;
                using (Font font = new Font(_font.FontFamily, size, _font.Style, GraphicsUnit.Pixel))
                {
                    SizeF textSize = graphics.MeasureString(text, font);
                    PointF offset = _offsetPercent;
                    if (_offsetUnit == UnitEnum.Percent)
                    {
                        offset = new PointF(bitmap.Width * offset.X / 100f, bitmap.Height * offset.Y / 100f);
                    }
                    string position = (_position ?? "BR").ToUpper().PadRight(2, 'C');
                    float x = Place(position[1], "LCR", bitmap.Width, textSize.Width, offset.X);
                    float y = Place(position[0], "TMB", bitmap.Height, textSize.Height, offset.Y);
                    graphics.TranslateTransform(x + textSize.Width / 2f, y + textSize.Height / 2f);
                    graphics.RotateTransform(_angle);
                    PointF origin = new PointF(-textSize.Width / 2f, -textSize.Height / 2f);
                    int alpha = Math.Max(0, Math.Min(255, _opacity));
                    if (_shadow > 0)
                    {
                        using (Brush shadowBrush = new SolidBrush(Color.FromArgb(alpha / 2, Color.Black)))
                        {
                            graphics.DrawString(text, font, shadowBrush, origin.X + _shadow, origin.Y + _shadow);
                        }
                    }
                    using (Brush brush = new SolidBrush(Color.FromArgb(alpha, _foreColor)))
                    {
                        graphics.DrawString(text, font, brush, origin);
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The start of the text along one side: at the first edge, centred or at the last edge,
        /// moved inward by the offset.
        /// </summary>
        private static float Place(char letter, string letters, float length, float textLength, float offset)
        {
            switch (letters.IndexOf(letter))
            {
                case 0:
                    return offset;
                case 2:
                    return length - textLength - offset;
                default:
                    return (length - textLength) / 2f + offset;
            }
        }

        /// <summary>
        /// Replaces each key (as "[#SequenceNumber") closed by "]", or by ":format]" that formats
        /// the value, so "[#SequenceNumber:000]" gives 007 for 7.
        /// </summary>
        public static string InsertVariables(string text, Dictionary<string, object> variables)
        {
            if (text == null || variables == null)
            {
                return text;
            }
            foreach (KeyValuePair<string, object> variable in variables)
            {
                int start;
                while ((start = text.IndexOf(variable.Key, StringComparison.OrdinalIgnoreCase)) >= 0)
                {
                    int end = text.IndexOf(']', start + variable.Key.Length);
                    if (end < 0)
                    {
                        break;
                    }
                    string tail = text.Substring(start + variable.Key.Length, end - start - variable.Key.Length);
                    string value;
                    if (tail.Length == 0)
                    {
                        value = Convert.ToString(variable.Value);
                    }
                    else if (tail[0] == ':')
                    {
                        IFormattable formattable = variable.Value as IFormattable;
                        value = formattable != null ? formattable.ToString(tail.Substring(1), null) : Convert.ToString(variable.Value);
                    }
                    else
                    {
                        break;
                    }
                    text = text.Substring(0, start) + value + text.Substring(end + 1);
                }
            }
            return text;
        }

        /// <summary>
        /// Replaces [#&lt;name&gt;] by the image's EXIF value of that name, the name as
        /// C_Exif.GetPropertyName gives it without "PropertyTag" and the trailing space.
        /// </summary>
        public static string InsertExifData(string text, PropertyItem[] propertyItems)
        {
            if (text == null || propertyItems == null)
            {
                return text;
            }
            foreach (PropertyItem item in propertyItems)
            {
                string name = C_Exif.GetPropertyName(item).TrimEnd();
                if (name.StartsWith("PropertyTag"))
                {
                    name = name.Substring("PropertyTag".Length);
                }
                string placeholder = "[#" + name + "]";
                if (text.IndexOf(placeholder, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    text = System.Text.RegularExpressions.Regex.Replace(text, System.Text.RegularExpressions.Regex.Escape(placeholder), (C_Exif.GetPropertyValueString(item) ?? "").Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }
            }
            return text;
        }
        #endregion
    }
}
