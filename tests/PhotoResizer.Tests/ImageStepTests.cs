using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValviTro;
using Xunit;

namespace PhotoResizer.Tests
{
    /// <summary>
    /// Each image step's rule, through C_ImageProcessor as the panel calls it.
    /// </summary>
    [Collection("ui")]
    public class ImageStepTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder.
        /// </summary>
        private readonly string _folder = Ui.TempFolder();

        /// <summary>
        /// A uniform grey of 40,40,40 has HSL brightness 40/255, about 0.16, well under the 0.5
        /// that BrightPixels counts. Any bright pixel found later was therefore drawn by the code
        /// under test.
        /// </summary>
        public static string Photo(string path, int width, int height, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.FromArgb(40, 40, 40));
                }
                bitmap.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// Output goes to an "out" subfolder created here. The missing-folder test points RootUri
        /// elsewhere afterwards so that its folder does not exist.
        /// </summary>
        private C_ProcessSettings Settings(C_ProcessSettings settings = null)
        {
            settings = settings ?? new C_ProcessSettings(null);
            settings.TargetSettings.RootUri = Path.Combine(_folder, "out");
            Directory.CreateDirectory(settings.TargetSettings.RootUri);
            return settings;
        }

        /// <summary>
        /// Processes one photo as the panel does and returns the path written.
        /// </summary>
        private string Transform(C_ProcessSettings settings, string source, int sequence = 1)
        {
            string target = Path.Combine(settings.TargetSettings.RootUri, Path.GetFileName(source));
            if (settings.ImageSettings.ImageResizeSettings.TargetImageFormat != null)
            {
                // With an output format set, the extension follows the format name, e.g. a.jpg
                // with "png" becomes a.png.
                target = Path.ChangeExtension(target, "." + settings.ImageSettings.ImageResizeSettings.TargetImageFormatName);
            }
            C_TransformFileParameters parameters = new C_TransformFileParameters(_folder, source, target, settings.ImageSettings.ImageResizeSettings.TargetImageFormat, sequence, settings.ImageSettings.ImageRenameSettings);
            new C_ImageProcessor(settings).TransformFile(parameters);
            // TargetUri is returned rather than target because processing may rename the file,
            // e.g. to a_1.jpg or through the rename template.
            return parameters.TargetUri;
        }

        private static Size SizeOf(string path)
        {
            using (Image image = Image.FromFile(path))
            {
                return image.Size;
            }
        }

        private static int BrightPixels(string path, Rectangle area)
        {
            int count = 0;
            using (Bitmap bitmap = new Bitmap(path))
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    for (int y = area.Top; y < area.Bottom; y++)
                    {
                        if (bitmap.GetPixel(x, y).GetBrightness() > 0.5f)
                        {
                            count++;
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 800x600 to width 400 keeps the aspect ratio: 400x300. Inside a 400x400 box the width
        /// limits, so also 400x300. Exact size ignores the aspect ratio. 50% and 25% give 400x150.
        /// A 200x100 source already inside the box stays 200x100 and is not enlarged.
        /// </summary>
        [Theory]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToWidth, 400, 999, 800, 600, 400, 300)]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToHeight, 999, 300, 800, 600, 400, 300)]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToInside, 400, 400, 800, 600, 400, 300)]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToExactSize, 400, 400, 800, 600, 400, 400)]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToPercentage, 50, 25, 800, 600, 400, 150)]
        [InlineData(C_ImageResizeSettings.ResizeModeEnum.ResizeToInside, 400, 400, 200, 100, 200, 100)]
        public void ResizeModesGiveTheSizesTheyCompute(C_ImageResizeSettings.ResizeModeEnum mode, int width, int height, int sourceWidth, int sourceHeight, int expectedWidth, int expectedHeight)
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ImageResizeSettings.ResizeMode = mode;
            // Both sizes come from the same pair so that every mode finds its input. 999 marks the
            // side that a mode ignores.
            settings.ImageSettings.ImageResizeSettings.NewSize = new Size(width, height);
            settings.ImageSettings.ImageResizeSettings.PercentSize = new SizeF(width, height);
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.jpg"), sourceWidth, sourceHeight, ImageFormat.Jpeg));
            Assert.Equal(new Size(expectedWidth, expectedHeight), SizeOf(result));
        }

        [Fact]
        public void RotateTurnsTheImage()
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ResizeEnabled = false;
            settings.ImageSettings.RotateEnabled = true;
            settings.ImageSettings.ImageResizeSettings.Rotate = C_ImageResizeSettings.RotateEnum.Rotate90;
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.png"), 80, 60, ImageFormat.Png));
            // 80x60 turned by 90 degrees gives 60x80.
            Assert.Equal(new Size(60, 80), SizeOf(result));
        }

        [Fact]
        public void AutoSwitchSidesTurnsTheImageToTheTargetsOrientation()
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ImageResizeSettings.ResizeMode = C_ImageResizeSettings.ResizeModeEnum.ResizeToExactSize;
            settings.ImageSettings.ImageResizeSettings.NewSize = new Size(30, 40);
            // Overwrite lets the second run replace the same file instead of writing a numbered
            // copy.
            settings.TargetSettings.Overwrite = true;
            string source = Photo(Path.Combine(_folder, "a.png"), 80, 60, ImageFormat.Png);
            Assert.Equal(new Size(30, 40), SizeOf(Transform(settings, source)));
            settings.ImageSettings.ImageResizeSettings.AutoSwitchSides = true;
            // With AutoSwitchSides the 30x40 target turns to match the landscape 80x60 source,
            // giving 40x30.
            Assert.Equal(new Size(40, 30), SizeOf(Transform(settings, source)));
        }

        [Fact]
        public void WatermarkTextIsDrawnWithItsVariables()
        {
            // The keys are the placeholders without their closing bracket, and ":000" pads the
            // sequence number 7 to 007.
            Assert.Equal("007 a.jpg!", C_DrawControlSettings.InsertVariables("[#SequenceNumber:000] [#OriginalName]!", new Dictionary<string, object> { { "[#OriginalName", "a.jpg" }, { "[#SequenceNumber", 7 } }));
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ResizeEnabled = false;
            settings.ImageSettings.WatermarkEnabled = true;
            C_DrawControlSettings mark = new C_DrawControlSettings();
            // "TL" puts the text top left: bright pixels are expected in the top-left quarter of
            // the 200x100 image and none in the quarter below it.
            mark.Position = "TL";
            mark.FontSizePercent = 20;
            settings.ImageSettings.WaterMarkSettings.PrintingControls.Add(mark);
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.png"), 200, 100, ImageFormat.Png), 7);
            Assert.True(BrightPixels(result, new Rectangle(0, 0, 100, 50)) > 20);
            Assert.Equal(0, BrightPixels(result, new Rectangle(0, 50, 100, 50)));
        }

        [Fact]
        public void TrialExpiredStampsTheCaptionBottomRight()
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ResizeEnabled = false;
            settings.ImageSettings.RenameEnabled = true;
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.png"), 600, 400, ImageFormat.Png));
            // No bright pixel may appear above the bottom 40-pixel strip; the caption is expected
            // in that strip's right half, x 300 to 600.
            Assert.Equal(0, BrightPixels(result, new Rectangle(0, 0, 600, 360)));
            Assert.True(BrightPixels(result, new Rectangle(300, 360, 300, 40)) > 10);
        }

        [Fact]
        public void OuterAndShadowBordersGrowTheImageAndTheInnerFramesIt()
        {
            // The borders are set through the settings dialog so that its OK handler builds the
            // border list the processor reads.
            FormSettings form = new FormSettings(Ui.NewPanel());
            ((CheckBox)Ui.Field(form, "checkBoxBorderEnabled")).Checked = true;
            foreach (string name in new[] { "c_BorderControlOuter", "c_BorderControlInner", "c_BorderControlShadow" })
            {
                C_BorderControl control = (C_BorderControl)Ui.Field(form, name);
                control.checkBoxFrameName.Checked = true;
                control.numericUpDownWidth.Value = 10;
            }
            Ui.Click(form, "buttonOk_Click");
            C_ProcessSettings settings = Settings(form.ProcessSettings);
            settings.ImageSettings.ResizeEnabled = false;
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.png"), 400, 300, ImageFormat.Png));
            // Outer and shadow borders, 10 pixels each, together add 40 to each side length:
            // 400x300 becomes 440x340. The inner border adds nothing.
            Assert.Equal(new Size(440, 340), SizeOf(result));
            using (Bitmap bitmap = new Bitmap(result))
            {
                // The centre, 220,170, must still show the photo's grey, so the inner border
                // frames the photo rather than covering it.
                Assert.Equal(Color.FromArgb(40, 40, 40).ToArgb(), bitmap.GetPixel(220, 170).ToArgb());
            }
            using (Image gif = Image.FromFile(Photo(Path.Combine(_folder, "b.gif"), 40, 30, ImageFormat.Gif)))
            {
                // A GIF loads with an indexed pixel format, on which Graphics.FromImage throws, so
                // this checks that Draw copes with one. It still grows by 40: 40x30 becomes 80x70.
                Assert.Equal(new Size(80, 70), new C_BorderDraw(settings.ImageSettings.ImageBorderSettings.Borders).Draw(gif).Size);
            }
        }

        [Fact]
        public void SuperimposeLetsTheLargeImageShowThroughTheTransparentBackground()
        {
            using (Bitmap large = new Bitmap(20, 20))
            using (Bitmap small = new Bitmap(5, 5))
            {
                using (Graphics graphics = Graphics.FromImage(large))
                {
                    graphics.Clear(Color.White);
                }
                using (Graphics graphics = Graphics.FromImage(small))
                {
                    graphics.Clear(Color.Blue);
                }
                small.SetPixel(2, 2, Color.Red);
                new C_ImageOpacity().Superimpose(large, small);
                // The blue fill is expected to vanish and let the large image's white show, while
                // the red pixel is kept.
                Assert.Equal(Color.White.ToArgb(), large.GetPixel(10, 10).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), large.GetPixel(12, 12).ToArgb());
            }
        }

        private static PropertyItem Exif(int id, short type, byte[] value)
        {
            // PropertyItem has no public constructor, so the object is created without running
            // one.
            PropertyItem item = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PropertyItem));
            item.Id = id;
            item.Type = type;
            item.Len = value.Length;
            item.Value = value;
            return item;
        }

        [Fact]
        public void ExifPlaceholdersShowTheValuesAsTheTagsDefineThem()
        {
            // Type 2 is ASCII ending in a NUL. Type 3 is a 16-bit SHORT: the bytes 2,0 read
            // little-endian give 2, which YCbCrPositioning defines as co-sited.
            PropertyItem[] items = {
                Exif(305, 2, System.Text.Encoding.ASCII.GetBytes("Editor7\0")),
                Exif(531, 3, new byte[] { 2, 0 }),
                Exif(60001, 1, new byte[] { 1 }),
                Exif(60002, 1, new byte[] { 2 }) };
            Assert.Equal("Editor7|co-sited", C_DrawControlSettings.InsertExifData("[#SoftwareUsed]|[#YCbCrPositioning]", items));
            Assert.Equal(3, new C_Exif().GetExifData(items).Count);
        }

        [Fact]
        public void RenameTemplatePrefixPostfixAndNumberNameTheFile()
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.RenameEnabled = true;
            settings.ImageSettings.ImageRenameSettings.RenameTemplate = "img[#SequenceNumber:000]";
            settings.ImageSettings.ImageRenameSettings.Prefix = "p_";
            settings.ImageSettings.ImageRenameSettings.Postfix = "_s";
            // The upper-case .JPG comes out lower-case, and prefix, template and postfix join as
            // p_ + img007 + _s.
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.JPG"), 80, 60, ImageFormat.Jpeg), 7);
            Assert.Equal("p_img007_s.jpg", Path.GetFileName(result));
            Assert.True(File.Exists(result));
        }

        [Theory]
        [InlineData(PixelFormat.PAlpha, PixelFormat.Format8bppIndexed)]
        [InlineData(PixelFormat.Format1bppIndexed, PixelFormat.Format1bppIndexed)]
        public void OutputFormatAndColourDepthChangeTypeAndPixelFormat(PixelFormat colourDepth, PixelFormat expected)
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.ImageResizeSettings.TargetImageFormatName = "png";
            settings.ImageSettings.ColorDepthEnabled = true;
            settings.ImageSettings.TargetPixelFormat = colourDepth;
            string result = Transform(settings, Photo(Path.Combine(_folder, "a.jpg"), 80, 60, ImageFormat.Jpeg));
            // The extension and the encoded format are checked separately, so a JPEG that only
            // carries a .png name would fail.
            Assert.Equal(".png", Path.GetExtension(result).ToLower());
            using (Image image = Image.FromFile(result))
            {
                Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
                Assert.Equal(expected, image.PixelFormat);
            }
        }

        [Fact]
        public void AnExistingFileIsNumberedOrOverwrittenAsSet()
        {
            C_ProcessSettings settings = Settings();
            settings.ImageSettings.RenameEnabled = true;
            string source = Photo(Path.Combine(_folder, "a.jpg"), 80, 60, ImageFormat.Jpeg);
            Assert.Equal("a.jpg", Path.GetFileName(Transform(settings, source)));
            // Without overwrite, each further run into the same name adds _1, _2 and so on.
            Assert.Equal("a_1.jpg", Path.GetFileName(Transform(settings, source)));
            Assert.Equal("a_2.jpg", Path.GetFileName(Transform(settings, source)));
            settings.TargetSettings.Overwrite = true;
            settings.TargetSettings.AskOverwrite = true;
            // Answering No to the one overwrite question must write nothing, so the count stays at
            // the three earlier files.
            List<string> asked = Ui.Answer(DialogResult.No, () => Transform(settings, source));
            Assert.Single(asked);
            Assert.Equal(3, Directory.GetFiles(settings.TargetSettings.RootUri).Length);
        }

        [Fact]
        public void AMissingTargetFolderIsAskedFor()
        {
            C_ProcessSettings settings = Settings();
            settings.TargetSettings.RootUri = Path.Combine(_folder, "new");
            string result = null;
            // The "new" folder is never created beforehand, so exactly one question is expected;
            // answering Yes lets the file be written.
            List<string> asked = Ui.Answer(DialogResult.Yes, () => result = Transform(settings, Photo(Path.Combine(_folder, "a.jpg"), 80, 60, ImageFormat.Jpeg)));
            Assert.Single(asked);
            Assert.True(File.Exists(result));
        }
    }
}
