/*
 * Turns one source photo into one target file. TransformFile loads the image and runs it through
 * TransformImage: resize, rotate or flip, watermark, border, a trial text and color-depth
 * conversion. It then settles on a target name and saves the result with or without Exif data;
 * when no image operation is enabled or the source cannot be loaded, the file is copied unchanged
 * instead. C_TransformFileParameters carries the per-file input, gets its TargetUri rewritten by
 * renaming, collision numbering and name sanitizing, and collects errors in Exceptions. Sizes and
 * the current result bitmap live in instance fields, so TransformImage must run before SaveImage,
 * and each file overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using ValviTro;
using C_UsLibPublic;

namespace PhotoResizer
{
    /// <summary>
    /// Processes files one at a time with the settings given to the constructor. The size fields
    /// and _resultBitmap are rewritten for every file.
    /// </summary>
    [Serializable]
    public class C_ImageProcessor
    {
        C_ProcessSettings _processSettings;
        C_ImageSettings _imageSettings = null;
       
        /// <summary>
        /// Size of the current source, set by TransformSize. It is only refreshed when resizing is
        /// enabled.
        /// </summary>
        private Size _oldSize = Size.Empty;
        /// <summary>
        /// Target size computed by TransformSize from the resize mode, for example 1024x768 for a
        /// 4000x3000 source resized to width 1024.
        /// </summary>
        private Size _newSize = Size.Empty;
        /// <summary>
        /// Source width divided by height, for example 4000/3000 = 1.333. ResizeToWidth and
        /// ResizeToHeight use it to keep the aspect ratio.
        /// </summary>
        private double _widthHeightConst = 1;
        
        C_ImageResizeSettings.ImageOrientationEnum _originalOrientation;
        
        /// <summary>
        /// Holds the finished bitmap between TransformImage and SaveImage. The finally block of
        /// TransformFile disposes it and sets it to null.
        /// </summary>
        Bitmap _resultBitmap;

        #region Constructor
        public C_ImageProcessor(C_ProcessSettings processSettings)
        {
            _processSettings = processSettings;
            _imageSettings = processSettings.ImageSettings;
        }

        #endregion
        #region Transform File

        /// <summary>
        /// Runs one file end to end: load, transform, choose the target name, check the folder,
        /// delete any old target, then save. Errors in the load, rename and save steps are shown
        /// and added to Exceptions rather than thrown, so a batch can continue with the next file.
        /// Returning early, when the user declines or the rename step fails, still runs the finally
        /// block that disposes both images.
        /// </summary>
        public void TransformFile(C_TransformFileParameters transformFileParameters)
        {
           
            // Defaults that the Printer target keeps: overwrite without asking.
            bool overwrite = true;
            bool askOverwrite = false;
            ImageFormat imageFormat = ImageFormat.Jpeg;
 
 
            switch (_processSettings.TargetSettings.TargetType)
            {
                case C_TargetSettings.TargetTypeEnum.Folder:
                    overwrite = _processSettings.TargetSettings.Overwrite;
                    askOverwrite = _processSettings.TargetSettings.AskOverwrite;
                 
                    break; 
                case C_TargetSettings.TargetTypeEnum.ImageList:
                    overwrite = _processSettings.TargetSettings.Overwrite;
                    askOverwrite = _processSettings.TargetSettings.AskOverwrite;
                  
                    break;
                case C_TargetSettings.TargetTypeEnum.Printer:
                   
                    break;
            }
          

            System.Drawing.Imaging.PropertyItem[] propertyItemsSource = null;
            Image sourceImage = null;
            try
            {
                try
                {
                    // Uses the non-short-circuit | so every flag is read. If none is set, the
                    // image is never loaded and the file takes the copy path below.
                    if (_imageSettings.ResizeEnabled | 
                        _imageSettings.RotateEnabled |
                        _imageSettings.WatermarkEnabled |
                        _imageSettings.BorderEnabled |
                        _imageSettings.RenameEnabled |
                        _imageSettings.ColorDepthEnabled)
                    {
                        // The source file stays open until sourceImage is disposed in the finally
                        // block.
                        sourceImage = Image.FromFile(transformFileParameters.SourceUri, true);
                        // If the format or the Exif items cannot be read, the format stays JPEG
                        // and the property items stay null; the transform still runs.
                        try
                        {
                            imageFormat = C_Image.GetImageFormat(sourceImage);
                            propertyItemsSource = sourceImage.PropertyItems;
                            transformFileParameters.PropertyItemsSource = propertyItemsSource;
                        }
                        catch { }
                    }
                }
                catch (Exception ex)
                {
                    // A source that cannot be read as an image is reported; it is then copied
                    // unchanged below.
                    C_Exception.ShowException(ex, true);
                    transformFileParameters.Exceptions.Add(ex);
                }

                if (sourceImage != null)
                {
                    // These placeholders are filled into rename templates and watermark texts.
                    // Name holds the target name before any renaming.
                    Dictionary<string,object> variables = new Dictionary<string,object>();
                    variables.Add("[#OriginalName",Path.GetFileName( transformFileParameters.SourceUri));
                    variables.Add("[#Name", Path.GetFileName(transformFileParameters.TargetUri));
                    variables.Add("[#SequenceNumber", transformFileParameters.SequenceNumber);
                    transformFileParameters.Variables = variables;
                    // The color-depth converters decode their result bitmap from this stream, so
                    // it has to stay open until after the save. It is closed below.
                    MemoryStream memoryStream = new MemoryStream();
                    _resultBitmap = this.TransformImage(sourceImage, memoryStream, variables);

                    if (_resultBitmap != null)
                    {
                        #region rename
                        try
                        {
                            // Renaming comes first so that the existence checks that follow apply
                            // to the final name.
                            if (_processSettings.ImageSettings.RenameEnabled)
                            {
                                C_ImageRename imageRename = new C_ImageRename(transformFileParameters);
                                transformFileParameters.TargetUri = imageRename.Rename(transformFileParameters.TargetUri);
                            }

                            if (overwrite)
                            {
                                DialogResult result = DialogResult.Yes;
                                // The user is asked only when the target already exists; otherwise
                                // result stays Yes and the file is written.
                                if (askOverwrite && File.Exists(transformFileParameters.TargetUri))
                                {
                                    result = MessageBox.Show(string.Format(Properties.Resources.ImageExists, Path.GetFileName(transformFileParameters.TargetUri)), Properties.Resources.ImageExistsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                }

                                // Answering No skips this file.
                                if (result != DialogResult.Yes)
                                {
                                    return;
                                }
                            }
                            else if (!overwrite && File.Exists(transformFileParameters.TargetUri))
                            {
                                // Without overwrite, a free name is made by adding one to the
                                // largest numeric suffix. For example, with photo.jpg, photo_1.jpg
                                // and photo_3.jpg present, the target becomes photo_4.jpg.
                                string dir = Path.GetDirectoryName(transformFileParameters.TargetUri);

                                string filename = Path.GetFileNameWithoutExtension(transformFileParameters.TargetUri) + "_";
                                string ext = Path.GetExtension(transformFileParameters.TargetUri);
                                string[] filenames = Directory.GetFiles(dir, filename + "*" + ext);
                                int maxNumber = 0;
                                foreach (var item in filenames)
                                {
                                    string name = Path.GetFileNameWithoutExtension(item);
                                    int number = 0;
                                    // Only an integer right after the underscore counts;
                                    // photo_a.jpg or photo_2b.jpg is ignored.
                                    if (int.TryParse(name.Substring(filename.Length), out number))
                                    {
                                        if (number > maxNumber)
                                        {
                                            maxNumber = number;
                                        }
                                    }
                                }

                                maxNumber = maxNumber + 1;
                                string newName = filename + maxNumber.ToString() + ext;


                                transformFileParameters.TargetUri = Path.Combine(dir, newName);
                            }

                        }
                        catch (Exception ex)
                        {
                            // Without a checked target name the file is skipped, so no existing
                            // file is overwritten.
                            C_Exception.ShowException(ex, true);
                            transformFileParameters.Exceptions.Add(ex);
                            return;
                        }
                        #endregion
                        try
                        {
                            #region check directory
                            string targetDir = Path.GetDirectoryName(transformFileParameters.TargetUri);
                            // A missing target folder is created only if the user agrees; No skips
                            // the file. A failure while creating it is ignored here and then shows
                            // up as a save error.
                            if (!System.IO.Directory.Exists(targetDir))
                            {
                                try
                                {
                                    if (MessageBox.Show(string.Format(Properties.Resources.TargetDirNotExists, targetDir), Properties.Resources.TargetDirNotExistsTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        System.IO.Directory.CreateDirectory(targetDir);
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                catch
                                { 
                                  
                                }
                            }
                            #endregion
                            // Removes any existing target so the save writes a fresh file. A
                            // failed delete is ignored and left to the save.
                            try
                            {
                                if (System.IO.File.Exists(transformFileParameters.TargetUri))
                                {
                                    System.IO.File.Delete(transformFileParameters.TargetUri);
                                }
                            }
                            catch { }
                            ImageFormat targetImageFormat=null;
                            string savePath = transformFileParameters.TargetUri;
                      
                            #region save 
                            try
                            {
                                // The source's own format is used when UseSourceImageFormat is
                                // set; otherwise the per-file target format, which defaults to
                                // JPEG.
                                if (!_imageSettings.ImageResizeSettings.UseSourceImageFormat)
                                {
                                    targetImageFormat = transformFileParameters.TargetImageFormat;
                                }
                                else
                                {
                                    targetImageFormat = imageFormat;
                                }
                                // The first attempt keeps Exif data if KeepExif is set.
                                try
                                {
                                    this.SaveImage(propertyItemsSource, sourceImage, targetImageFormat, savePath, _processSettings.TargetSettings.KeepExif, false);
                                }
                                catch
                                {
                                    // Retry after any failure: invalid file-name characters in the
                                    // name part (not the folder) become '_'. The new path is
                                    // stored in TargetUri, and the image is saved with its
                                    // property items cleared and no Exif copied.
                                    string dir = System.IO.Path.GetDirectoryName(savePath);
                                    string name = System.IO.Path.GetFileName(savePath);
                                    var cs = Path.GetInvalidFileNameChars();
                                    foreach (char c in cs)
                                    {
                                        name = name.Replace(c, '_');
                                    }
                                    savePath = Path.Combine(dir, name);
                                    transformFileParameters.TargetUri = savePath;
                                    this.SaveImage(propertyItemsSource, sourceImage, targetImageFormat, savePath, false, true);

                                }
                            }
                            catch (Exception ex)
                            {
                                // The message names the target path and format. The exception
                                // stored in Exceptions is the original one.
                                Exception e = new Exception(string.Format(Properties.Resources.SaveFileExeption, transformFileParameters.TargetUri, targetImageFormat), ex);

                                C_Exception.ShowException(e, true);
                                transformFileParameters.Exceptions.Add(ex);

                            }
                            #endregion
                        }
                        catch (Exception ex)
                        {
                            C_Exception.ShowException(ex, true);
                        }
                    }
                    if (memoryStream != null)
                    {
                        try
                        {
                            memoryStream.Close();
                        }
                        catch { }
                    }
                }
                else
                
                    #region copy
                {

                    try
                    {
                        // With MoveFile set, nothing is copied here.
                        if (!_processSettings.TargetSettings.MoveFile)
                        {
                            // With overwrite false, an existing target makes the copy throw, which
                            // is shown to the user.
                            File.Copy(transformFileParameters.SourceUri, transformFileParameters.TargetUri, overwrite);
                        }
                    }
                    catch (Exception ex)
                    {
                        C_Exception.ShowException(ex, true);
                    }
                    #endregion
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                try
                {
                    if (sourceImage != null)
                    {
                        sourceImage.Dispose();
                    }
                    // Set to null so a later call or a second cleanup does not touch a disposed
                    // bitmap.
                    if (_resultBitmap != null)
                    {
                        _resultBitmap.Dispose();
                        _resultBitmap = null;
                    }
                }
                catch { }
            }
        }
        /// <summary>
        /// Writes _resultBitmap to savePath in the given format, so TransformImage must have
        /// produced it first. If saveExifData is set, Exif items are copied from the source first;
        /// otherwise, if clearExifDataEnabled is set, all property items are removed before the
        /// save.
        /// </summary>
        void SaveImage(PropertyItem[] propertyItemsSource, Image sourceImage, ImageFormat imageFormat, String savePath, bool saveExifData, bool clearExifDataEnabled)
        {
            if (!_imageSettings.ImageResizeSettings.UseSourceImageFormat)
            {
                
                       
                if (saveExifData)
                {
                    this.SaveExifData(propertyItemsSource, sourceImage, imageFormat);
                }
                else if (clearExifDataEnabled)
                {
                    this.ClearPropertyItems(_resultBitmap);
                }
                _resultBitmap.Save(savePath, imageFormat);
            }
            else
            {
                if (saveExifData)
                {
                    this.SaveExifData(propertyItemsSource, sourceImage, imageFormat);
                }
                else if (clearExifDataEnabled)
                {
                    this.ClearPropertyItems(_resultBitmap);
                }
                _resultBitmap.Save(savePath, imageFormat);
               
            }
        }
        /// <summary>
        /// Removes the first property item again and again until the list is empty. The length is
        /// re-read from the bitmap on every pass.
        /// </summary>
        void ClearPropertyItems(Bitmap bitmap)
        {
            while (bitmap.PropertyItems.Length > 0)
            {
                try
                {
                    bitmap.RemovePropertyItem(bitmap.PropertyItems[0].Id);
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Copies every source Exif item onto the result by Id, but only when the target format is
        /// JPEG, TIFF or Exif. Any failure stops the copying silently and leaves the items copied
        /// so far.
        /// </summary>
        void SaveExifData(PropertyItem[] propertyItemsSource, Image sourceImage, ImageFormat imageFormat)
        {
            try
            {
                if (imageFormat.Equals(ImageFormat.Jpeg) | imageFormat.Equals(ImageFormat.Tiff) | imageFormat.Equals(ImageFormat.Exif))
                {
                    int i = 0;
                    foreach (PropertyItem pi in propertyItemsSource)
                    {
                        PropertyItem item = sourceImage.GetPropertyItem(pi.Id);
                        _resultBitmap.SetPropertyItem(item);
                        i++;
                    }
                }
            }
            catch { }
        }

        #endregion
     
        /// <summary>
        /// Builds a new bitmap from srcImage in a fixed order: resize, rotate or flip, watermark,
        /// border, trial text, color depth. The caller owns the returned bitmap, and srcImage is
        /// left untouched. It also updates the _oldSize and _newSize fields, which later steps
        /// read.
        /// </summary>
        public Bitmap TransformImage(Image srcImage, MemoryStream memoryStream, Dictionary<string, object> variables = null)
        {
            Bitmap resultBitmap = null;
            
             bool isNewPortrait = false;


            System.Drawing.Imaging.PropertyItem[] propertyItemsSource = null;
            try
            {
                // Exif items feed the watermark and text drawing. If they cannot be read they stay
                // null.
                propertyItemsSource = srcImage.PropertyItems;
            }
            catch { }
            #region resize
            bool resizeEnabled=_processSettings.ImageSettings.ResizeEnabled;
            if (resizeEnabled)
            {
                this.TransformSize(srcImage);

                // When ResizeSmallerImages is off, an image smaller than the target in both
                // dimensions is not enlarged. For example, 800x600 against 1024x768 keeps its
                // size.
                if (!_processSettings.ImageSettings.ImageResizeSettings.ResizeSmallerImages)
                {
                    if (_oldSize.Width < _processSettings.ImageSettings.ImageResizeSettings.NewSize.Width)
                    {
                        if (_oldSize.Height < _processSettings.ImageSettings.ImageResizeSettings.NewSize.Height)
                        {
                            resizeEnabled = false;
                        }
                    }
                }


                // object.Equals compares the two sizes by value, so a source that already has the
                // target size is copied rather than redrawn.
                if (resizeEnabled & !object.Equals(_oldSize, _newSize))
                {
                    resultBitmap = this.Resize(srcImage, _newSize);
                }
                else
                {
                    // A plain copy, so the later steps and disposal never act on srcImage itself.
                    resultBitmap = new Bitmap(srcImage);
                }
            }
            else
            {
                resultBitmap = new Bitmap(srcImage);
            }
            #endregion
            #region Rotate/Flip
            RotateFlipType rotateFlipType = _imageSettings.ImageResizeSettings.RotateFlip;

          
            // Only the inside, exact and percentage modes honour AutoSwitchSides; width and height
            // modes never switch sides.
            switch (_processSettings.ImageSettings.ImageResizeSettings.ResizeMode)
            {
                case C_ImageResizeSettings.ResizeModeEnum.ResizeToInside:
                    isNewPortrait = (_processSettings.ImageSettings.ImageResizeSettings.AutoSwitchSides);
                    break;
                case C_ImageResizeSettings.ResizeModeEnum.ResizeToExactSize:
                    isNewPortrait = (_processSettings.ImageSettings.ImageResizeSettings.AutoSwitchSides);
                    break;
                case C_ImageResizeSettings.ResizeModeEnum.ResizeToPercentage:
                    isNewPortrait = (_processSettings.ImageSettings.ImageResizeSettings.AutoSwitchSides);
                    break;
                case C_ImageResizeSettings.ResizeModeEnum.ResizeToWidth:
                    break;
                case C_ImageResizeSettings.ResizeModeEnum.ResizeToHeight:
                    break;
            }

            // Sides are switched only when the source and the target size differ in orientation.
            // For example, a 3000x4000 source (0.75) with a 1024x768 target (1.33) switches, while
            // a 4000x3000 source does not. & binds tighter than |, so the test reads (landscape
            // and portrait) or (portrait and landscape).
            if (isNewPortrait == true)
            {
                double oldConst = (double)_oldSize.Width / (double)_oldSize.Height;
                var size = _processSettings.ImageSettings.ImageResizeSettings.NewSize;
                double newConst = (double)size.Width / (double)_processSettings.ImageSettings.ImageResizeSettings.NewSize.Height;
                
               

                if (oldConst >= 1 & newConst<1 | oldConst<1 & newConst>=1)
                {
                    isNewPortrait = true;
                }
                else
                {
                    isNewPortrait=false;
                }
            }
            if (_processSettings.ImageSettings.RotateEnabled)
            {
                if (isNewPortrait)
                {
                    // Switching sides adds 90 degrees to the configured rotation by editing the
                    // enum name and keeping its flip part. For example, Rotate90FlipX becomes
                    // Rotate180FlipX, and Rotate270 wraps to RotateNone.
                    string sRotateFlipType = rotateFlipType.ToString();
                
                    if (sRotateFlipType.IndexOf("Rotate270")>=0)
                    {
                        sRotateFlipType = sRotateFlipType.Replace("Rotate270", "RotateNone");
                    }
                    else if (sRotateFlipType.IndexOf("Rotate180") >= 0)
                    {
                        sRotateFlipType = sRotateFlipType.Replace("Rotate180", "Rotate270");
                    }
                    else if (sRotateFlipType.IndexOf("Rotate90") >= 0)
                    {
                        sRotateFlipType = sRotateFlipType.Replace("Rotate90", "Rotate180");
                    }
                    else if (sRotateFlipType.IndexOf("RotateNone") >= 0)
                    {
                        sRotateFlipType = sRotateFlipType.Replace("RotateNone", "Rotate90");
                    }
                    rotateFlipType = (RotateFlipType)Enum.Parse(typeof(RotateFlipType), sRotateFlipType);
                }
                resultBitmap = this.RotateFlip(resultBitmap, rotateFlipType);
            }
            else if (isNewPortrait)
            {
                // Without a configured rotation, switching sides simply turns the image 90
                // degrees.
                rotateFlipType = RotateFlipType.Rotate90FlipNone;
                resultBitmap = this.RotateFlip(resultBitmap, rotateFlipType);
            }
           

            #endregion

            #region watermark
            if (_processSettings.ImageSettings.WatermarkEnabled == true)
            {
                // Each enabled watermark control gets the same rotation as the image, so its
                // placement follows the rotated picture. Draw may return a different bitmap, which
                // replaces resultBitmap.
                foreach (var i in _processSettings.ImageSettings.WaterMarkSettings.PrintingControls)
                {
                    if (i.Enabled)
                    {
                        if (_processSettings.ImageSettings.RotateEnabled)
                        {
                            i.RotateFlip = rotateFlipType;
                        }
                        else
                        {
                            i.RotateFlip = RotateFlipType.RotateNoneFlipNone;
                        }
                        resultBitmap = i.Draw(resultBitmap, propertyItemsSource, variables);
                    }
                }

            }
    #endregion
            #region border
            if (_processSettings.ImageSettings.BorderEnabled)
            {
                C_BorderDraw draw = new C_BorderDraw(_processSettings.ImageSettings.ImageBorderSettings.Borders);
                // The border drawer returns a new, larger bitmap, so the unframed one is disposed.
                Bitmap framedBitmap = draw.Draw(resultBitmap);
                resultBitmap.Dispose();
                resultBitmap = framedBitmap;
            }
            #endregion
            #region website text
            try
            {
                // In the expired trial mode a fixed text is drawn in the bottom-right corner. Its
                // font size is 2 percent of the image size rather than the 14 points given to the
                // Font.
                if (_processSettings.AppMode == FormMain.AppModeEnum.TrialExpired)
                {
                    C_DrawControlSettings settings = new C_DrawControlSettings();
                    settings.PrintText = "www.EvraLia.com";
                    settings.Position ="BR";
                    settings.OffsetUnit = C_DrawControlSettings.UnitEnum.Pixel;
                    settings.OffsetPercent = new PointF(9f, 0f);
                    settings.Angle = 0f;
                    settings.Opacity = 160;
                   
                    settings.ForeColor = Color.WhiteSmoke;
                    settings.Font = new Font("Arial CE", 14f);
                    settings.FontSizeUnit = C_DrawControlSettings.UnitEnum.Percent;
                    settings.FontSizePercent = 2;
                    settings.Shadow = 2;
                    resultBitmap = settings.Draw(resultBitmap, propertyItemsSource, variables);
                  
                   
                }
               
            }
            catch
            {
                throw;
            }
            #endregion
            #region color deep
            if (_processSettings.ImageSettings.ColorDepthEnabled)
            {
                // Undefined means no conversion was chosen.
                if (_processSettings.ImageSettings.TargetPixelFormat != PixelFormat.Undefined)
                {
                    Bitmap convertedBitmap = ConvertToBitDeep(resultBitmap, _processSettings.ImageSettings.TargetPixelFormat, memoryStream);
                    // ConvertToBitDeep returns its input unchanged when conversion fails, and that
                    // bitmap must not be disposed.
                    if (convertedBitmap != resultBitmap)
                    {
                        resultBitmap.Dispose();
                    }
                    resultBitmap = convertedBitmap;
                }

            }
            #endregion
            return resultBitmap;
    
            }

        /// <summary>
        /// Computes _oldSize, the source orientation, _widthHeightConst and _newSize. By default
        /// _newSize equals the source size, so with resizing off TransformImage sees equal sizes.
        /// </summary>
        private void TransformSize(Image srcImage)
        {
            
            _oldSize = srcImage.Size;

            _widthHeightConst = (double)_oldSize.Width / (double)_oldSize.Height;

            if (_widthHeightConst >= 1)
            {
                _originalOrientation = C_ImageResizeSettings.ImageOrientationEnum.Landscape;
            }
            else
            {
                _originalOrientation = C_ImageResizeSettings.ImageOrientationEnum.Portrait;
            }

            _newSize.Width = _oldSize.Width;
            _newSize.Height = _oldSize.Height;

            if (_processSettings.ImageSettings.ResizeEnabled)
            {
                // Starts from the configured size; the modes below then replace one or both sides.
                _newSize = _processSettings.ImageSettings.ImageResizeSettings.NewSize;

                switch (_imageSettings.ImageResizeSettings.ResizeMode)
                {
                    case C_ImageResizeSettings.ResizeModeEnum.ResizeToWidth:
                        this.ResizeToWidth();
                        break;

                    case C_ImageResizeSettings.ResizeModeEnum.ResizeToHeight:
                        this.ResizeToHeight();
                        break;

                    case C_ImageResizeSettings.ResizeModeEnum.ResizeToInside:

                        // A scale left as NaN makes the >= test false, so that case takes
                        // ResizeToHeight.
                        double horizontalScale = double.NaN;
                        double verticalScale = double.NaN;
                        if (_oldSize.Width > _newSize.Width)
                        {
                            horizontalScale = (double)_oldSize.Width / (double)_newSize.Width;
                        }
                        if (_oldSize.Width > _newSize.Width)
                        {
                            verticalScale = (double)_oldSize.Height / (double)_newSize.Height;
                        }
                        if (horizontalScale >= verticalScale)
                        {
                            this.ResizeToWidth();
                        }
                        else
                        {
                            this.ResizeToHeight();
                        }
                        break;
                    case C_ImageResizeSettings.ResizeModeEnum.ResizeToPercentage:
                        // Percentages apply per side. For example, 50 percent of a 4000x3000
                        // source gives 2000x1500.
                        _newSize.Width = Convert.ToInt32(_imageSettings.ImageResizeSettings.PercentSize.Width / 100f * _oldSize.Width);
                        _newSize.Height = Convert.ToInt32(_imageSettings.ImageResizeSettings.PercentSize.Height / 100f * _oldSize.Height);
                        break;
                    default:
                        _newSize = _imageSettings.ImageResizeSettings.NewSize;
                        break;
                }
            }
        }
        /// <summary>
        /// Fixes the height and derives the width from the ratio. For example, 4000x3000 (1.333) at
        /// height 600 gives a width of 800.
        /// </summary>
        private void ResizeToHeight()
        {
            _newSize.Height = _imageSettings.ImageResizeSettings.NewSize.Height;
            _newSize.Width = Convert.ToInt32(_widthHeightConst * _newSize.Height);
        }
        /// <summary>
        /// Fixes the width and derives the height. For example, 4000x3000 at width 1024 gives
        /// 1024/1.333, which rounds to 768.
        /// </summary>
        private void ResizeToWidth()
        {
            _newSize.Width = _imageSettings.ImageResizeSettings.NewSize.Width;
            _newSize.Height = Convert.ToInt32(_newSize.Width / _widthHeightConst);
        }
        /// <summary>
        /// Stretches the whole source into newSize with the smoothing, interpolation and
        /// pixel-offset modes from the settings. The aspect ratio is whatever the caller computed.
        /// </summary>
        public Bitmap Resize(Image srcImage, Size newSize)
        {
            Bitmap result = new Bitmap(newSize.Width, newSize.Height);
            using (Graphics graph = Graphics.FromImage(result))
            {
                graph.SmoothingMode = _imageSettings.ImageResizeSettings.SmoothingMode;
                graph.InterpolationMode = _imageSettings.ImageResizeSettings.InterpolationMode;
                graph.PixelOffsetMode = _imageSettings.ImageResizeSettings.PixelOffsetMode;
                graph.DrawImage(srcImage, new Rectangle(0, 0, newSize.Width, newSize.Height));
            }
           

            return result;
        }

        /// <summary>
        /// Rotates or flips the bitmap in place and returns the same instance; RotateNoneFlipNone
        /// does nothing.
        /// </summary>
        public Bitmap RotateFlip(Bitmap bitmap, RotateFlipType rotateFlipType)
        {

            if (rotateFlipType != RotateFlipType.RotateNoneFlipNone)
            {
                bitmap.RotateFlip(rotateFlipType);
            }
            return bitmap;
        }

        /// <summary>
        /// Picks a conversion by pixelFormat. Alpha selects the GIF round trip, PAlpha the
        /// quantizer, Format8bppIndexed the 8-bit TIFF round trip and Format1bppIndexed the
        /// threshold conversion. Any other format is redrawn into a new bitmap of that format. On
        /// any exception the input itself is returned, which the caller checks before disposing.
        /// </summary>
        public static Bitmap ConvertToBitDeep(Bitmap img, PixelFormat pixelFormat, MemoryStream memoryStream)
        {
            Bitmap result;
            try
            {
                System.Drawing.Imaging.PixelFormat newPixelFormat = pixelFormat;
                switch (newPixelFormat)
                {
                    case PixelFormat.Alpha:
                        result = ConvertTo8BitBitmapGif(img, memoryStream);
                        break;
                    case PixelFormat.PAlpha:
                        result = ConvertTo8BitBitmapPng(img, memoryStream);
                        break;
                    case PixelFormat.Format8bppIndexed:
                        result = ConvertTo8BitBitmapTiff(img, memoryStream);
                        break;
                    case PixelFormat.Format1bppIndexed:
                        // The threshold conversion reads from a temporary copy, which is disposed
                        // once the 1-bit result exists.
                        using (Bitmap copy = new Bitmap(img))
                        {
                            result = ConvertTo1BitBitmap(copy);
                        }
                        break;

                        
                    default:
                        Bitmap newBitmap = new Bitmap(img.Width, img.Height, pixelFormat);
                        using (Graphics g = Graphics.FromImage(newBitmap))
                        {
                            g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
                        }
                        result = newBitmap;
                        break;
                }
            }
            catch
            {
                result = img;
            }
            return result;
        }

        // Converts an image file (BMP, GIF, JPG, TIF, PNG format) to 8-bit indexed color image format
        // For example: ConvertTo8BitBitmapGif((Bitmap)Bitmap.FromFile(f, false), ms);
        public static Bitmap ConvertTo8BitBitmapGif(Bitmap oldbmp, MemoryStream ms)
        {
            Bitmap indexedImage = null;
            // The GIF encoder writes a palettized image into the stream. Rewinding lets the new
            // Bitmap decode it from the start, and the stream must stay open for that bitmap's
            // lifetime.
            oldbmp.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);

            ms.Position = 0;
            indexedImage = new Bitmap(ms);

            return indexedImage;
        }
        static public Bitmap ConvertTo8BitBitmapTiff(Bitmap oldbmp, MemoryStream ms)
        {
            Bitmap indexedImage = null;

            // Saves through the TIFF encoder with a ColorDepth parameter of 8 and reads the image
            // back from the stream.
            var info = ImageCodecInfo.GetImageEncoders().Where(codec => codec.FormatID.Equals(ImageFormat.Tiff.Guid)).FirstOrDefault();
            if (info != null)
            {
                EncoderParameters parameters = new EncoderParameters(1);
                parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, 8L);
                oldbmp.Save(ms, info, parameters); //color coded 8 bit bitmap save
            }

            ms.Position = 0;
            indexedImage = new Bitmap(ms);

            return indexedImage;
        }
        /// <summary>
        /// The Wu quantizer reduces the colors into a palettized image. That image is saved into
        /// the stream as BMP and read back, so the result no longer depends on the disposed
        /// quantizer output.
        /// </summary>
        public static Bitmap ConvertTo8BitBitmapPng(Bitmap oldbmp, MemoryStream ms)
        {
            Bitmap indexedImage = null;
            // Set up quantizer
            nQuant.WuQuantizer quantizer = new nQuant.WuQuantizer();

            // Quantize bitmap
            using (Bitmap bmp = new Bitmap(oldbmp))
            using (Image quantizedImage = quantizer.QuantizeImage(bmp))

                // Save first quantized image as a bitmap file
                quantizedImage.Save(ms, ImageFormat.Bmp);

            ms.Position = 0;
            indexedImage = new Bitmap(ms);

            return indexedImage;
        }
        /// <summary>
        /// Returns the first installed decoder whose FormatID matches the format's Guid, or null.
        /// </summary>
        private static System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();

            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first encoder with exactly this MIME type, or null.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Makes a black-and-white image: each pixel with brightness of at least 0.5 sets its bit
        /// to palette index 1, and all others stay 0.
        /// </summary>
        public static Bitmap ConvertTo1BitBitmap(Bitmap img)
        {
            var width = img.Width;
            var height = img.Height;

            Bitmap bm = new Bitmap(width, height,
                                   System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            System.Drawing.Imaging.BitmapData bmd = bm.LockBits(new Rectangle(0, 0, width, height),
                                                 System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                 System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            for (int y = 0; y < height; ++y)
            {
                // Each row is packed most significant bit first. For example, width 10 needs
                // (10+7)/8 = 2 bytes, and pixel x=10 sets bit 128>>2 = 32 in byte 1.
                var currentLineByteArray = new byte[(width + 7) / 8];
                for (int x = 0; x < width; ++x)
                {
                    if (img.GetPixel(x, y).GetBrightness() >= .5) currentLineByteArray[x / 8] |= (byte)(128 >> (x % 8));
                }
                // Rows are copied at Scan0 + Stride*y because Stride can be larger than the packed
                // row length.
                Marshal.Copy(currentLineByteArray, 0, bmd.Scan0 + bmd.Stride * y, currentLineByteArray.Length);
            }

            bm.UnlockBits(bmd);
            return bm;
        }
    }
    /// <summary>
    /// Per-file input and output for TransformFile: source and target paths, sequence number,
    /// rename settings, the Exif items and placeholders gathered while processing, and the errors
    /// met.
    /// </summary>
    public class C_TransformFileParameters
    {
        private string _sourceRoot;
        private string _sourceUri;
        private string _subDir;
        private string _targetUri;
        private int _sequenceNumber;
        private ImageFormat _targetImageFormat = ImageFormat.Jpeg;
        private PropertyItem[] _propertyItemsSource = null;
        private List<Exception> _exceptions = new List<Exception>();
        private Dictionary<string, object> _variables = null;
        private C_ImageRenameSettings _imageRenameSettings = null;


        /// <summary>
        /// Stores the arguments and works out SubDir from the source folder and the root.
        /// </summary>
        public C_TransformFileParameters(string sourceRoot, string sourceUri, string targetUri, ImageFormat targetImageFormat, int sequenceNumber, C_ImageRenameSettings imageRenameSettings)
        {
            _sourceRoot = sourceRoot;
            _sourceUri = sourceUri;
            _targetUri = targetUri;
           
            _targetImageFormat = targetImageFormat;
            _sequenceNumber = sequenceNumber;

            _imageRenameSettings = imageRenameSettings;
            
            string dir=Path.GetDirectoryName(_sourceUri);
            try
            {
                // The folder of the source relative to the root. For example, root C:\Photos and
                // file C:\Photos\Trips\a.jpg give "\Trips". A folder that is not below the root
                // gives null.
                string root = sourceRoot.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                _subDir = dir.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ? Path.GetDirectoryName(Path.Combine(dir.Substring(root.Length), "*.*")) : null;
            }
            catch { _subDir=null; }
           
        }
        
        public C_ImageRenameSettings ImageRenameSettings
        {
            get
            {
                return _imageRenameSettings;
            }
        }
        public List<Exception> Exceptions
        {
            get
            {
                return _exceptions;
            }
            set
            {
                _exceptions = value;
            }
        }

        public Dictionary<string, object> Variables
        {
            get
            {
                return _variables;
            }
            set
            {
                _variables = value;
            }
        }
        public string SubDir
        {
            get
            {
                return _subDir;
            }
        }
        public string SourceRoot
        {
            get
            {
                return _sourceRoot;
            }
        }
        public string SourceUri
        {
            get
            {
                return _sourceUri;
            }
        }
        public string TargetUri
        {
            get
            {
                return _targetUri;
            }
            set
            {
                _targetUri = value;
            }
        }
        public PropertyItem[] PropertyItemsSource
        {
            get
            {
                return _propertyItemsSource;
            }
            set
            {
                _propertyItemsSource = value;
            }
        }
        /// <summary>
        /// Falls back to JPEG when the constructor was given a null format.
        /// </summary>
        public ImageFormat TargetImageFormat
        {
            get
            {
                if (_targetImageFormat != null)
                {
                    return _targetImageFormat;
                }
                else
                {
                    return ImageFormat.Jpeg;
                }
            }
        }
        public int SequenceNumber
        {
            get
            {
                return _sequenceNumber;
            }
        }
    }

    /// <summary>
    /// Builds a renamed target path from the settings and data in the transform parameters.
    /// </summary>
    public class C_ImageRename
    {
        C_TransformFileParameters _transformFileParameters;

        public C_ImageRename(C_TransformFileParameters transformFileParameters)
        {
            _transformFileParameters = transformFileParameters;
        }
        /// <summary>
        /// The new path is built from the TargetUri held in the parameters. A non-empty template is
        /// filled with Exif data and then with the placeholders and replaces the file name. Prefix
        /// and postfix are then added around the name, and a null prefix or postfix adds nothing.
        /// For example, D:\out\IMG_1.JPG with prefix "s_" and no template gives D:\out\s_IMG_1.jpg.
        /// </summary>
        public string Rename(string sourcePath)
        {
            string result = sourcePath;
            string renameTemplate = _transformFileParameters.ImageRenameSettings.RenameTemplate;
            
            string targetUri = _transformFileParameters.TargetUri;

            string dirPath = Path.GetDirectoryName(targetUri);
            string fileName = Path.GetFileNameWithoutExtension(targetUri);
            string ext = Path.GetExtension(targetUri);
            // The extension is always written in lower case.
            if (ext != null)
            {
                ext = ext.ToLower();
            }
            string resultString = null;
            if (!string.IsNullOrEmpty(renameTemplate))
            {
                resultString = C_DrawControlSettings.InsertExifData(renameTemplate, _transformFileParameters.PropertyItemsSource);
                resultString = C_DrawControlSettings.InsertVariables(resultString, _transformFileParameters.Variables);
                // If filling the template yields null, the original file name is kept.
                if (resultString != null)
                {
                    fileName = resultString;
                }
               
            }
           
            result = Path.Combine(dirPath, _transformFileParameters.ImageRenameSettings.Prefix+fileName + _transformFileParameters.ImageRenameSettings.Postfix + ext);
  
            return result;
        }
    }
    
}
