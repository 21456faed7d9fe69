/*
 * Holds the options of an image processing job as plain serializable objects. C_ImageSettings has
 * an on/off switch per step, of which only resize starts enabled, plus sub-objects for resize,
 * watermark, border and rename settings. Each of these is created with its owner, so none starts
 * null. C_ImageResizeSettings carries target size or percentage, fit mode, rotation and flips,
 * GDI+ quality modes and the output format, and builds a RotateFlipType from the rotation and
 * flips. Color and ImageFormat are kept out of XML through XmlIgnore and saved as strings by
 * neighbouring properties.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using ValviTro;

namespace PhotoResizer
{
    [Serializable]
    public class C_ImageSettings
    {
        /// <summary>
        /// The only switch that starts true; the other steps stay off until enabled.
        /// </summary>
        private bool _resizeEnabled = true;
        private bool _rotateEnabled;
        private bool _flipEnabled;
        private bool _borderEnabled;
        private bool _textEnabled;
        private bool _watermarkEnabled;
        private bool _renameEnabled;
        private bool _colorDepthEnabled;

        /// <summary>
        /// Each settings object is created here, so its getter returns null only after null has
        /// been assigned through its setter.
        /// </summary>
        C_ImageResizeSettings _imageResizeSettings = new C_ImageResizeSettings();
        C_ImageWatermarkSettings _waterMarkSettings = new C_ImageWatermarkSettings();
        C_ImageBorderSettings _imageBorderSettings = new C_ImageBorderSettings();
        C_ImageRenameSettings _imageRenameSettings = new C_ImageRenameSettings();

        /// <summary>
        /// Left at 0, PixelFormat.Undefined, until set.
        /// </summary>
        System.Drawing.Imaging.PixelFormat _targetPixelFormat;

        public System.Drawing.Imaging.PixelFormat TargetPixelFormat
        {
            get
            {
                return _targetPixelFormat;
            }
            set
            {
                _targetPixelFormat = value;
            }
        }

        public C_ImageRenameSettings ImageRenameSettings
        {
            get
            {
                return _imageRenameSettings;
            }
            set
            {
                _imageRenameSettings = value;
            }
        }

        public C_ImageBorderSettings ImageBorderSettings
        {
            get
            {
                return _imageBorderSettings;
            }
            set
            {
                _imageBorderSettings = value;
            }
        }

        public C_ImageWatermarkSettings WaterMarkSettings{
            get
            {
                return _waterMarkSettings;
            }
            set
            {
                _waterMarkSettings = value;
            }
        }

        public C_ImageResizeSettings ImageResizeSettings
        {
            get
            {
                return _imageResizeSettings;
            }
            set
            {
                _imageResizeSettings = value;
            }
        }

        public bool ColorDepthEnabled
        {
            get
            {
                return _colorDepthEnabled;
            }
            set
            {
                _colorDepthEnabled = value;
            }
        }

        public bool RenameEnabled
        {
            get
            {
                return _renameEnabled;
            }
            set
            {
                _renameEnabled = value;
            }
        }

        public bool ResizeEnabled
        {
            get
            {
                return _resizeEnabled;
            }
            set
            {
                _resizeEnabled = value;
            }
        }

        public bool RotateEnabled
        {
            get
            {
                return _rotateEnabled;
            }
            set
            {
                _rotateEnabled = value;
            }
        }

        public bool FlipEnabled
        {
            get
            {
                return _flipEnabled;
            }
            set
            {
                _flipEnabled = value;
            }
        }

        public bool BorderEnabled
        {
            get
            {
                return _borderEnabled;
            }
            set
            {
                _borderEnabled = value;
            }
        }

        public bool TextEnabled
        {
            get
            {
                return _textEnabled;
            }
            set
            {
                _textEnabled = value;
            }
        }

        public bool WatermarkEnabled
        {
            get
            {
                return _watermarkEnabled;
            }
            set
            {
                _watermarkEnabled = value;
            }
        }
    }

    /// <summary>
    /// Options for resizing one image; defaults are fit inside 800 by 800, 100 percent both ways,
    /// high quality smoothing and pixel offset, bicubic interpolation, no rotation or flip, and no
    /// target format, so UseSourceImageFormat is true.
    /// </summary>
    [Serializable]
    public class C_ImageResizeSettings
    {
        bool _resizeSmallerImages;

        public enum ResizeModeEnum
        {
            ResizeToWidth,
            ResizeToHeight,
            ResizeToInside,
            ResizeToExactSize,
            ResizeToPercentage
        }

        ResizeModeEnum _resizeType = ResizeModeEnum.ResizeToInside;

        Color _transparentColor = Color.Empty;

        SmoothingMode _smoothingMode = SmoothingMode.HighQuality;
        PixelOffsetMode _pixelOffsetMode = PixelOffsetMode.HighQuality;
        InterpolationMode _interpolationMode = InterpolationMode.HighQualityBicubic;

        Size _newSize = new Size(800, 800);
        SizeF _percentSize = new SizeF(100, 100);

        public enum AlignImageSizeEnum
        {
            None,
            AlignToHigher,
            AlignToLower
        }

        AlignImageSizeEnum _alignSizeTo = AlignImageSizeEnum.None;

        /// <summary>
        /// Member names must match the rotation prefixes of RotateFlipType, because RotateFlip
        /// builds a RotateFlipType name from ToString of this value.
        /// </summary>
        public enum RotateEnum
        {
            RotateNone,
            Rotate90,
            Rotate180,
            Rotate270
        }

        /// <summary>
        /// Written only by RotateFlipString, which stores the last RotateFlip result here.
        /// </summary>
        RotateFlipType _rotateFlip;

        bool _autoSwitchSides, _autoRotate;

        bool _flipHorizontally, _flipVertically;

        public bool FlipHorizontally
        {
            get
            {
                return _flipHorizontally;
            }
            set
            {
                _flipHorizontally = value;
            }
        }
        public bool FlipVertically
        {
            get
            {
                return _flipVertically;
            }
            set
            {
                _flipVertically = value;
            }
        }

        RotateEnum _rotate = RotateEnum.RotateNone;

        public RotateEnum Rotate
        {
            get
            {
                return _rotate;
            }
            set
            {
                _rotate = value;
            }
        }

        /// <summary>
        /// Builds a RotateFlipType name and parses it: the rotation name, then Flip followed by X,
        /// Y, XY or None. E.g. Rotate90 with both flips gives "Rotate90FlipXY", which
        /// RotateFlipType defines with the same value as Rotate270FlipNone.
        /// </summary>
        public RotateFlipType RotateFlip
        {
            get
            {
                string rotate = _rotate.ToString();
                
                // Starts null so the check below can tell that no letter was added; null + "X"
                // yields "X".
                string flip = null;

                if (_flipHorizontally == true)
                {
                    flip += "X";
                }
                if (_flipVertically == true)
                {
                    flip += "Y";
                }

                if (flip == null)
                {
                    flip = "FlipNone";
                }
                else
                {
                    flip = "Flip" + flip;
                }

                // All sixteen rotation and flip combinations are names in RotateFlipType, so
                // parsing succeeds for every defined RotateEnum value.
                RotateFlipType result = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), rotate + flip);

                return result;
            }
        }

        /// <summary>
        /// Textual representation of Rotate Flip type. 
        /// Several RotateFlipType names share one value, so ToString may return
        /// another name than expected; the known names are returned here instead
        /// </summary>
        public string RotateFlipString
        {
            // Each of the eight distinct RotateFlipType values gets a fixed name here, so the
            // result does not depend on which alias ToString picks.
            get
            {
                _rotateFlip = RotateFlip;
                string rotateFlipString = _rotateFlip.ToString();

                if (_rotateFlip == RotateFlipType.RotateNoneFlipNone)
                {
                    rotateFlipString = "RotateNoneFlipNone";
                }

                if (_rotateFlip == RotateFlipType.Rotate90FlipNone)
                {
                    rotateFlipString = "Rotate90FlipNone";
                }

                if (_rotateFlip == RotateFlipType.Rotate180FlipNone)
                {
                    rotateFlipString = "Rotate180FlipNone";
                }

                if (_rotateFlip == RotateFlipType.Rotate270FlipNone)
                {
                    rotateFlipString = "Rotate270FlipNone";
                }

                if (_rotateFlip == RotateFlipType.RotateNoneFlipX)
                {
                    rotateFlipString = "RotateNoneFlipX";
                }

                if (_rotateFlip == RotateFlipType.Rotate90FlipX)
                {
                    rotateFlipString = "Rotate90FlipX";
                }

                // Rotate180FlipX has the same value as RotateNoneFlipY, and that name is returned
                // for it.
                if (_rotateFlip == RotateFlipType.Rotate180FlipX)
                {
                    rotateFlipString = "RotateNoneFlipY";
                }

                // Rotate270FlipX has the same value as Rotate90FlipY, and that name is returned
                // for it.
                if (_rotateFlip == RotateFlipType.Rotate270FlipX)
                {
                    rotateFlipString = "Rotate90FlipY";
                }

                return rotateFlipString;
            }
        }

        public bool AutoSwitchSides
        {
            get
            {
                return _autoSwitchSides;
            }
            set
            {
                _autoSwitchSides = value;
            }
        }
        public bool AutoRotate
        {
            get
            {
                return _autoRotate;
            }
            set
            {
                _autoRotate = value;
            }
        }

        public enum ImageOrientationEnum
        {
            Landscape,
            Portrait
        }
        
        /// <summary>
        /// True exactly when no target format is set; assigning false does nothing, so a format
        /// must be chosen through TargetImageFormat or TargetImageFormatName to make it false.
        /// </summary>
        public bool UseSourceImageFormat
        {
            get
            {
                return _targetImageFormat == null;
            }
            set
            {
                if (value == true)
                {
                    _targetImageFormat = null;
                }
            }
        }

        public SizeF PercentSize
        {
            get
            {
                return _percentSize;
            }
            set
            {
                _percentSize = value;
            }
        }

        public Size NewSize
        {
            get
            {
                return _newSize;
            }
            set
            {
                _newSize = value;
            }
        }

        public PixelOffsetMode PixelOffsetMode
        {
            get
            {
                return _pixelOffsetMode;
            }
            set
            {
                _pixelOffsetMode = value;
            }
        }
        public InterpolationMode InterpolationMode
        {
            get
            {
                return _interpolationMode;
            }
            set
            {
                _interpolationMode = value;
            }
        }
        public SmoothingMode SmoothingMode
        {
            get
            {
                return _smoothingMode;
            }
            set
            {
                _smoothingMode = value;
            }
        }
        [XmlIgnore]
        public Color TransparentColor
        {
            get
            {
                return _transparentColor;
            }
            set
            {
                _transparentColor = value;
            }
        }

        /// <summary>
        /// The saved form of TransparentColor; Color itself has no settable members to store.
        /// </summary>
        [XmlElement("TransparentColor")]
        public string TransparentColorString
        {
            // Converted by C_ColorConverter in both directions; the setter replaces the color with
            // whatever that conversion returns.
            get
            {
                return C_ColorConverter.ConvertToString(_transparentColor);
            }
            set
            {
                _transparentColor = C_ColorConverter.ConvertToColor(value);
            }
        }

        /// <summary>
        /// Excluded from XML; TargetImageFormatName saves it by name, and null is what makes
        /// UseSourceImageFormat true.
        /// </summary>
        [XmlIgnore]
        public ImageFormat TargetImageFormat
        {
            get
            {
                return _targetImageFormat;
            }
            set
            {
                _targetImageFormat = value;
            }
        }

        /// <summary>
        /// Gives the ImageFormat name, such as "Jpeg", for a known format, or null when no target
        /// format is set.
        /// </summary>
        public string TargetImageFormatName
        {
            get
            {
                if (_targetImageFormat != null)
                {
                    return _targetImageFormat.ToString();
                }
                else
                {
                    return null;
                }
            }
            // Matches the name against the ten known ImageFormat values without regard to case,
            // e.g. "PNG" selects ImageFormat.Png; null or an unknown name leaves the format null,
            // which makes UseSourceImageFormat true.
            set
            {
                try
                {
                    // Cleared first so that an unmatched lookup, or one cut short by the catch,
                    // ends with no target format.
                    _targetImageFormat = null;

                    if(value!= null)
                    {
                        value = value.ToLower();

                        if(ImageFormat.Bmp.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Bmp;
                        }
                        if(ImageFormat.Emf.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Emf;
                        }
                        if(ImageFormat.Exif.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Exif;
                        }
                        if(ImageFormat.Gif.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Gif;
                        }
                        if(ImageFormat.Icon.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Icon;
                        }
                        if(ImageFormat.Jpeg.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Jpeg;
                        }
                        if(ImageFormat.MemoryBmp.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.MemoryBmp;
                        }
                        if(ImageFormat.Png.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Png;
                        }
                        if(ImageFormat.Tiff.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Tiff;
                        }
                        if (ImageFormat.Wmf.ToString().ToLower() == value)
                        {
                            _targetImageFormat = ImageFormat.Wmf;
                        }
                    }
                }
                catch
                {

                }
            }
        }

        ImageFormat _targetImageFormat;

        /// <summary>
        /// Gets or sets image size alignment mode
        /// </summary>
        public AlignImageSizeEnum AlignSizeTo
        {
            get
            {
                return _alignSizeTo;
            }
            set
            {
                _alignSizeTo = value;
            }
        }

        /// <summary>
        /// Gets or sets resize type
        /// </summary>
        public ResizeModeEnum ResizeMode
        {
            get
            {
                return _resizeType;
            }
            set
            {
                _resizeType = value;
            }
        }

        /// <summary>
        /// Gets or sets if smaller images will be resized
        /// </summary>
        public bool ResizeSmallerImages
        {
            get
            {
                return _resizeSmallerImages;
            }
            set
            {
                _resizeSmallerImages = value;
            }
        }
    }

    /// <summary>
    /// Watermark items as a list of C_DrawControlSettings that starts empty, so callers can add to
    /// PrintingControls without creating a list first.
    /// </summary>
    [Serializable]
    public class C_ImageWatermarkSettings
    {
        List<C_DrawControlSettings> _printingControls = new List<C_DrawControlSettings>();

        public List<C_DrawControlSettings> PrintingControls
        {
            get
            {
                return _printingControls;
            }
            set
            {
                _printingControls = value;
            }
        }
    }

    /// <summary>
    /// Border settings as a list of C_Border that starts empty, so callers can add to Borders
    /// without creating a list first.
    /// </summary>
    [Serializable]
    public class C_ImageBorderSettings
    {
        List<C_Border> _borders = new List<C_Border>();

        public List<C_Border> Borders
        {
            get
            {
                return _borders;
            }
            set
            {
                _borders = value;
            }
        }
    }
    
}
