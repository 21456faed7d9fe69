/*
 * Holds the settings for one border drawn around or inside a photo: its type, sizes, colors,
 * opacity and an enabled flag. C_BorderControl copies these values to and from its widgets, and
 * C_BorderDraw reads Width, Distance, the colors, Opacity and Brush to paint the border. Colors go
 * to XML as strings through C_ColorConverter, while the Color, Pen and Brush members are kept out
 * of XML.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace ValviTro
{
    /// <summary>
    /// Описывает границы и тип их отображения на фотографии
    /// </summary>
    [Serializable]
    public class C_Border
    {
        /// <summary>
        /// Общий конструктор
        /// </summary>
        public C_Border()
        {
            // Field initializers run before this body, so the pen and brush built here use Black
            // and a width of 1.5; setting ForeColor or PenWidth later does not rebuild them.
            _brush = new SolidBrush(_foreColor);
            _pen = new Pen(_foreColor);
            _pen.Width = _penWidth;
            _pen.Brush = _brush;
        }
        /// <summary>
        /// Размер закругления углов
        /// </summary>
        public int Round
        {
            // For Shadow borders, C_BorderControl stores its distance spinner value here and loads
            // it back into that spinner.
            get { return _round; }
            set { _round = value; }
        }

        private int _round = 50;

        /// <summary>
        /// Единица измерения границы
        /// </summary>
        public BorderUnitEnum Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        private BorderUnitEnum _unit;


        public enum BorderUnitEnum
        {
            Pixel,
            Percentage,
        }
        public enum BorderTypeEnum
        {
            Outer,
            Inner,
            Shadow,
        }
        public BorderTypeEnum BorderType
        {
            get { return _borderType; }
            set { _borderType = value; }
        }
        BorderTypeEnum _borderType;

        public float PenWidthPercent
        {
            get { return _penWidthPercent; }
            set { _penWidthPercent = value; }
        }
        public decimal DistancePercent
        {
            get { return _distancePercent; }
            set { _distancePercent = value; }
        }
        public decimal WidthPercent
        {
            get { return _widthPercent; }
            set { _widthPercent = value; }
        }

        public Image TextureImage
        {
            get { return _textureImage; }
            set { _textureImage = value; }
        }

        public string TextureImagePath
        {
            get { return _textureImagePath; }
            set { _textureImagePath = value; }
        }

        /// <summary>
        /// C_BorderDraw skips a disabled border entirely: it adds no frame width and draws nothing.
        /// </summary>
        private bool _enabled = true;
        /// <summary>
        /// Границы включены на данном изображении или нет
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// For Outer and Shadow borders, each unit adds one pixel of frame on every side of the
        /// output bitmap; for Inner borders it is the width of the faded band inside the photo.
        /// </summary>
        private int _width = 10;
        /// <summary>
        /// Ширина границы в пикселах
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Inner borders use it as the pen width of the BackColor line; Shadow borders use it as
        /// the shift of the shadow to the right and down.
        /// </summary>
        private int _distance = 20;
        /// <summary>
        /// Расстояние в пикселах
        /// </summary>
        public int Distance
        {
            get { return _distance; }
            set { _distance = value; }
        }

        private float _penWidth = 1.5f;
        /// <summary>
        /// Ширина линии
        /// </summary>
        public float PenWidth
        {
            get { return _penWidth; }
            set { _penWidth = value; }
        }

        private decimal _widthPercent = 10;
        private decimal _distancePercent = 20;
        private float _penWidthPercent = 1.5f;


        /// <summary>
        /// C_BorderDraw turns it into a fraction as Opacity * 0.01 / 2.55, so 255 gives 1.0 and 51
        /// gives 0.2; only Inner borders use it.
        /// </summary>
        private float _opacity = 255f;
        /// <summary>
        /// Прозрачность от 0 - 255
        /// </summary>
        public float Opacity
        {
            get { return _opacity; }
            set { _opacity = value; }
        }

        /// <summary>
        /// ForeColor is XmlIgnore, so this string, written as the ForeColor attribute, is the only
        /// form the color takes in XML.
        /// </summary>
        [XmlAttribute("ForeColor")]
        public string ForeColorString
        {
            get
            {
                return C_ColorConverter.ConvertToString(_foreColor);
            }
            set
            {
                _foreColor = C_ColorConverter.ConvertToColor(value);
            }
        }

        [XmlIgnore]
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }


        [XmlIgnore]
        public Pen Pen
        {
            get { return _pen; }
            set { _pen = value; }
        }


        /// <summary>
        /// Each read builds a new SolidBrush from ForeColor, so the caller owns the brush and must
        /// dispose it, as C_BorderDraw does with using blocks; a brush given to the setter is not
        /// what later reads return.
        /// </summary>
        [XmlIgnore]
        public Brush Brush
        {
            get { return new SolidBrush(_foreColor); ; }
            set { _brush = value; }
        }

        /// <summary>
        /// Same round trip as ForeColorString, for the BackColor attribute.
        /// </summary>
        [XmlAttribute("BackColor")]
        public string BackColorString
        {
            get
            {
                return C_ColorConverter.ConvertToString(_backColor);
            }
            set
            {
                _backColor = C_ColorConverter.ConvertToColor(value);
            }
        }

        [XmlIgnore]
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }
        private Color _backColor = Color.Black;

        private Color _foreColor = Color.Black;
        private Pen _pen;
        private Brush _brush = Brushes.White;
        private Image _textureImage;
        private string _textureImagePath;
    }
}
