/*
 * Shows a modal settings dialog for one resize panel's processing recipe. The constructor makes a
 * separate copy of the panel's C_ProcessSettings by serializing it to XML and deserializing it. It
 * then fills the combo boxes and numeric limits, and ShowData copies every recipe value into the
 * controls. While the dialog is open, edits go only to that copy: watermark list changes and the
 * email template are applied at once, and ReadData writes all other controls back when OK is
 * pressed. Parallel static arrays translate combo box indexes to enum or string values, so each
 * array's order must match the items added to its combo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ValviTro;
using UsLibEmailEditor;
using C_UsLibPublic;

namespace PhotoResizer
{
    /// <summary>
    /// Edits a copy of a panel's recipe; OK hands the edited copy back through ProcessSettings,
    /// Cancel leaves the panel's recipe as it was.
    /// </summary>
    public partial class FormSettings : Form
    {
        #region Local Variables
        /// <summary>
        /// The panel whose recipe was copied; the dialog reads and writes _processSettings, not the
        /// panel's own settings object.
        /// </summary>
        private C_ResizePanel _panel;
        /// <summary>
        /// The copy that ShowData, ReadData and the watermark and email events all work on, and
        /// that the ProcessSettings property returns.
        /// </summary>
        private C_ProcessSettings _processSettings;
        /// <summary>
        /// The watermark that the watermark controls currently show and that ReadWatermark writes
        /// back into; null when no list entry is selected, and set to null on purpose before adding
        /// or removing entries.
        /// </summary>
        private C_DrawControlSettings _watermark;

        /// <summary>
        /// Item i of comboBoxTargetType maps to TargetTypes[i], and control group i in
        /// comboBoxTargetType_SelectedIndexChanged belongs to the same index, so all three orders
        /// must agree.
        /// </summary>
        private static readonly C_TargetSettings.TargetTypeEnum[] TargetTypes = { C_TargetSettings.TargetTypeEnum.Folder, C_TargetSettings.TargetTypeEnum.Ftp, C_TargetSettings.TargetTypeEnum.Email, C_TargetSettings.TargetTypeEnum.Clipboard, C_TargetSettings.TargetTypeEnum.Facebook };
        private static readonly C_TargetSettings.FacebookModeEnum[] FacebookModes = { C_TargetSettings.FacebookModeEnum.AppDefault, C_TargetSettings.FacebookModeEnum.AskForAlbum, C_TargetSettings.FacebookModeEnum.AddToFeed, C_TargetSettings.FacebookModeEnum.DefaultAlbum };
        /// <summary>
        /// Index i of comboBoxInterpolation maps to InterpolationModes[i], in the same order as the
        /// localized captions added in the constructor.
        /// </summary>
        private static readonly InterpolationMode[] InterpolationModes = { InterpolationMode.Default, InterpolationMode.Low, InterpolationMode.High, InterpolationMode.Bilinear, InterpolationMode.Bicubic, InterpolationMode.NearestNeighbor, InterpolationMode.HighQualityBilinear, InterpolationMode.HighQualityBicubic };
        private static readonly PixelFormat[] PixelFormats = { PixelFormat.Undefined, PixelFormat.Alpha, PixelFormat.PAlpha, PixelFormat.Format8bppIndexed, PixelFormat.Format1bppIndexed, PixelFormat.Format16bppRgb565, PixelFormat.Format24bppRgb, PixelFormat.Format32bppArgb };
        /// <summary>
        /// PixelFormatNames[i] becomes item i of comboBoxColorDepth and stands for PixelFormats[i];
        /// the null entry shows the localized default caption, e.g. item 6 "24 bit" maps to
        /// Format24bppRgb.
        /// </summary>
        private static readonly string[] PixelFormatNames = { null, "8 bit (GIF palette)", "8 bit (PNG palette)", "8 bit (TIFF)", "1 bit", "16 bit", "24 bit", "32 bit" };
        /// <summary>
        /// Each entry is both the item text and the value stored in TargetImageFormatName; the null
        /// entry is shown with the localized "none" caption and is stored as null.
        /// </summary>
        private static readonly string[] ImageFormats = { null, "Jpeg", "Png", "Gif", "Bmp", "Tiff" };
        /// <summary>
        /// The nine position codes appear as they are in comboBoxWatermarkPosition and are stored
        /// verbatim in the watermark's Position, with the combo index equal to the array index.
        /// </summary>
        private static readonly string[] Positions = { "TL", "TC", "TR", "ML", "MC", "MR", "BL", "BC", "BR" };
        #endregion
        #region Constructor
        public FormSettings(C_ResizePanel panel)
        {
            InitializeComponent();
            _panel = panel;
            // The round trip through ToXml and C_Serialization.Deserialize yields an object
            // separate from panel.ProcessSettings; the cast relies on Deserialize returning the
            // requested type.
            _processSettings = (C_ProcessSettings)C_Serialization.Deserialize(panel.ProcessSettings.ToXml(), typeof(C_ProcessSettings));

            // Order must follow TargetTypes: the first caption, TargetCaption, is the item for the
            // Folder target.
            comboBoxTargetType.Items.AddRange(new object[] { Properties.Resources.TargetCaption, Properties.Resources.NameFtp, Properties.Resources.NameEmail, Properties.Resources.NameClipboard, Properties.Resources.NameFacebook });
            comboBoxFacebookMode.Items.AddRange(new object[] { Properties.Resources.FacebookAppDefault, Properties.Resources.FacebookAskForAlbum, Properties.Resources.FacebookWall, Properties.Resources.FacebookDefaultName });
            // ReadData casts the selected index straight to ResizeModeEnum, and ShowData casts
            // back, so these captions must follow that enum's order.
            comboBoxResizeMode.Items.AddRange(new object[] { Properties.Resources.ResizeToWidth, Properties.Resources.ResizeToHeight, Properties.Resources.ResizeToInside, Properties.Resources.ResizeToExactSize, Properties.Resources.ResizeInPercentage });
            comboBoxInterpolation.Items.AddRange(new object[] { Properties.Resources.InterpolationDefault, Properties.Resources.InterpolationLow, Properties.Resources.InterpolationHigh, Properties.Resources.InterpolationBilinear, Properties.Resources.InterpolationBicubic, Properties.Resources.InterpolationNearestNeighbor, Properties.Resources.InterpolationHighQualityBilinear, Properties.Resources.InterpolationHighQualityBicubic });
            // The index is cast to and from RotateEnum, so the four angles follow that enum's
            // order.
            comboBoxRotate.Items.AddRange(new object[] { "0°", "90°", "180°", "270°" });
            comboBoxWatermarkPosition.Items.AddRange(Positions);
            // Both unit combos are cast to and from C_DrawControlSettings.UnitEnum by index, so
            // their item order must follow that enum.
            comboBoxWatermarkSizeUnit.Items.AddRange(new object[] { Properties.Resources.Pixel, Properties.Resources.Percent });
            comboBoxWatermarkOffsetUnit.Items.AddRange(new object[] { Properties.Resources.Pixel, Properties.Resources.Percent });
            foreach (string name in PixelFormatNames)
            {
                comboBoxColorDepth.Items.Add(name ?? Properties.Resources.ColorDepthDefault);
            }
            foreach (string name in ImageFormats)
            {
                comboBoxImageFormat.Items.Add(name ?? Properties.Resources.TargetImageFormatNone);
            }
            // The limits must be set before ShowData assigns Value, because NumericUpDown throws
            // ArgumentOutOfRangeException above Maximum (default 100); a stored width of 1920, for
            // example, would otherwise fail.
            numericUpDownSmtpPort.Maximum = 65535;
            numericUpDownWidth.Maximum = 20000;
            numericUpDownHeight.Maximum = 20000;
            numericUpDownPercent.Maximum = 1000;
            numericUpDownStartSequence.Maximum = int.MaxValue;
            numericUpDownWatermarkSize.Maximum = 1000;
            // One decimal place lets a fractional font size or percentage such as 12.5 be shown
            // and edited.
            numericUpDownWatermarkSize.DecimalPlaces = 1;
            numericUpDownWatermarkOffsetX.Maximum = 10000;
            numericUpDownWatermarkOffsetY.Maximum = 10000;
            numericUpDownWatermarkOpacity.Maximum = 255;
            // Minimum is set as well because NumericUpDown's default minimum of 0 would reject
            // negative angles such as -45.
            numericUpDownWatermarkAngle.Minimum = -360;
            numericUpDownWatermarkAngle.Maximum = 360;
            numericUpDownWatermarkShadow.Maximum = 100;
            c_BorderControlOuter.Caption = "Outer";
            c_BorderControlInner.Caption = "Inner";
            c_BorderControlShadow.Caption = "Shadow";
            c_BorderControlOuter.BorderType = C_Border.BorderTypeEnum.Outer;
            c_BorderControlInner.BorderType = C_Border.BorderTypeEnum.Inner;
            c_BorderControlShadow.BorderType = C_Border.BorderTypeEnum.Shadow;
            // ShowData runs last because it selects indexes and assigns values that need the items
            // and limits set above.
            ShowData();
        }
        #endregion
        #region Properties
        /// <summary>
        /// The edited recipe, complete once the dialog was confirmed with OK.
        /// </summary>
        public C_ProcessSettings ProcessSettings
        {
            get { return _processSettings; }
        }
        #endregion
        #region Show / Read
        /// <summary>
        /// Copies each recipe value into its control. Table-backed combos use Array.IndexOf, and
        /// Math.Max(0, …) picks the first item when the stored value is not in the table.
        /// </summary>
        private void ShowData()
        {
            C_SourceSettings source = _processSettings.SourceSettings;
            textBoxSourceRoot.Text = source.RootUri;
            textBoxFileMask.Text = source.FileMask;
            checkBoxIncludeSubdirectories.Checked = source.IncludeSubdirectories;
            checkBoxRememberLastFolder.Checked = source.RememberLastFolder;
            checkBoxShowPreviewWindow.Checked = source.ShowPreviewWindow;
            checkBoxAskBeforeStart.Checked = source.AskBeforeStart;
            checkBoxEnableFileChecker.Checked = source.EnableFileChecker;

            C_TargetSettings target = _processSettings.TargetSettings;
            textBoxTitle.Text = _processSettings.Title;
            // A target type missing from TargetTypes gives IndexOf -1, which Math.Max turns into
            // 0, so the Folder item is selected.
            comboBoxTargetType.SelectedIndex = Math.Max(0, Array.IndexOf(TargetTypes, target.TargetType));
            textBoxTargetRoot.Text = target.RootUri;
            checkBoxShowTargetFolder.Checked = target.ShowTargetFolder;
            checkBoxOverwrite.Checked = target.Overwrite;
            checkBoxAskOverwrite.Checked = target.AskOverwrite;
            checkBoxKeepExif.Checked = target.KeepExif;
            checkBoxMoveFile.Checked = target.MoveFile;
            textBoxFtpUrl.Text = target.FtpSettings.FtpUrl;
            textBoxFtpUser.Text = target.FtpSettings.UserName;
            textBoxFtpPassword.Text = target.FtpSettings.Password;
            textBoxSmtpHost.Text = target.SmtpOptions.Host;
            numericUpDownSmtpPort.Value = target.SmtpOptions.Port;
            checkBoxSmtpSsl.Checked = target.SmtpOptions.EnableSsl;
            textBoxSmtpUser.Text = target.SmtpOptions.UserName;
            // The SMTP password is stored encrypted in the recipe; it is decrypted here for the
            // text box, and ReadData encrypts it again.
            textBoxSmtpPassword.Text = C_AesEncryption.Decrypt(target.SmtpOptions.Password);
            checkBoxClipboardNotify.Checked = target.ClipboardNotify;
            // Without Math.Max, a mode missing from FacebookModes gives -1 and leaves the combo
            // with no selection; ReadData then maps -1 to the first mode.
            comboBoxFacebookMode.SelectedIndex = Array.IndexOf(FacebookModes, target.FacebookMode);
            textBoxFacebookAlbumName.Text = target.FacebookAlbumName;
            checkBoxFacebookAddComment.Checked = target.FacebookAddComment;

            C_ImageSettings image = _processSettings.ImageSettings;
            C_ImageResizeSettings resize = image.ImageResizeSettings;
            checkBoxResizeEnabled.Checked = image.ResizeEnabled;
            // Resize mode and rotation use the enum value directly as the index rather than a
            // lookup table.
            comboBoxResizeMode.SelectedIndex = (int)resize.ResizeMode;
            numericUpDownWidth.Value = resize.NewSize.Width;
            numericUpDownHeight.Value = resize.NewSize.Height;
            // Only PercentSize.Width is shown, because ReadData always writes the same percentage
            // to both width and height.
            numericUpDownPercent.Value = (decimal)resize.PercentSize.Width;
            checkBoxResizeSmallerImages.Checked = resize.ResizeSmallerImages;
            checkBoxAutoSwitchSides.Checked = resize.AutoSwitchSides;
            comboBoxInterpolation.SelectedIndex = Math.Max(0, Array.IndexOf(InterpolationModes, resize.InterpolationMode));
            checkBoxRotateEnabled.Checked = image.RotateEnabled;
            comboBoxRotate.SelectedIndex = (int)resize.Rotate;
            checkBoxFlipHorizontally.Checked = resize.FlipHorizontally;
            checkBoxFlipVertically.Checked = resize.FlipVertically;

            checkBoxWatermarkEnabled.Checked = image.WatermarkEnabled;
            // List entry i stands for PrintingControls[i]; a null PrintText is shown as an empty
            // entry.
            foreach (C_DrawControlSettings watermark in image.WaterMarkSettings.PrintingControls)
            {
                listBoxWatermarks.Items.Add(watermark.PrintText ?? "");
            }
            if (listBoxWatermarks.Items.Count > 0)
            {
                // Selects the first watermark so ShowWatermark fills the controls from it; with an
                // empty list, ShowWatermark sets _watermark to null and leaves the controls
                // unchanged.
                listBoxWatermarks.SelectedIndex = 0;
            }
            ShowWatermark();

            checkBoxBorderEnabled.Checked = image.BorderEnabled;
            // Each border control gets the recipe's border of its type, or a fresh disabled one
            // when the recipe has none.
            c_BorderControlOuter.BorderDraw = GetBorder(C_Border.BorderTypeEnum.Outer);
            c_BorderControlInner.BorderDraw = GetBorder(C_Border.BorderTypeEnum.Inner);
            c_BorderControlShadow.BorderDraw = GetBorder(C_Border.BorderTypeEnum.Shadow);

            checkBoxRenameEnabled.Checked = image.RenameEnabled;
            textBoxRenameTemplate.Text = image.ImageRenameSettings.RenameTemplate;
            textBoxPrefix.Text = image.ImageRenameSettings.Prefix;
            textBoxPostfix.Text = image.ImageRenameSettings.Postfix;
            numericUpDownStartSequence.Value = image.ImageRenameSettings.StartSequence;
            checkBoxColorDepthEnabled.Checked = image.ColorDepthEnabled;
            comboBoxColorDepth.SelectedIndex = Math.Max(0, Array.IndexOf(PixelFormats, image.TargetPixelFormat));
            // Image formats are matched by string; a null name finds the null entry at 0, and an
            // unknown name falls back to 0 as well.
            comboBoxImageFormat.SelectedIndex = Math.Max(0, Array.IndexOf(ImageFormats, resize.TargetImageFormatName));
        }

        /// <summary>
        /// Writes every control back into _processSettings, mirroring ShowData; combo selections
        /// are translated through the same tables by index, so the tables decide which value each
        /// item saves.
        /// </summary>
        private void ReadData()
        {
            C_SourceSettings source = _processSettings.SourceSettings;
            source.RootUri = textBoxSourceRoot.Text;
            source.FileMask = textBoxFileMask.Text;
            source.IncludeSubdirectories = checkBoxIncludeSubdirectories.Checked;
            source.RememberLastFolder = checkBoxRememberLastFolder.Checked;
            source.ShowPreviewWindow = checkBoxShowPreviewWindow.Checked;
            source.AskBeforeStart = checkBoxAskBeforeStart.Checked;
            source.EnableFileChecker = checkBoxEnableFileChecker.Checked;

            C_TargetSettings target = _processSettings.TargetSettings;
            _processSettings.Title = textBoxTitle.Text;
            target.TargetType = TargetTypes[comboBoxTargetType.SelectedIndex];
            target.RootUri = textBoxTargetRoot.Text;
            target.ShowTargetFolder = checkBoxShowTargetFolder.Checked;
            target.Overwrite = checkBoxOverwrite.Checked;
            target.AskOverwrite = checkBoxAskOverwrite.Checked;
            target.KeepExif = checkBoxKeepExif.Checked;
            target.MoveFile = checkBoxMoveFile.Checked;
            // Shares ReadFtpSettings with buttonFtpTest_Click, so the saved FTP fields and the
            // tested ones are read the same way.
            ReadFtpSettings(target.FtpSettings);
            target.SmtpOptions.Host = textBoxSmtpHost.Text;
            target.SmtpOptions.Port = (int)numericUpDownSmtpPort.Value;
            target.SmtpOptions.EnableSsl = checkBoxSmtpSsl.Checked;
            target.SmtpOptions.UserName = textBoxSmtpUser.Text;
            target.SmtpOptions.Password = C_AesEncryption.Encrypt(textBoxSmtpPassword.Text);
            target.ClipboardNotify = checkBoxClipboardNotify.Checked;
            // Math.Max maps "no selection" (-1) to FacebookModes[0], AppDefault.
            target.FacebookMode = FacebookModes[Math.Max(0, comboBoxFacebookMode.SelectedIndex)];
            target.FacebookAlbumName = textBoxFacebookAlbumName.Text;
            target.FacebookAddComment = checkBoxFacebookAddComment.Checked;

            C_ImageSettings image = _processSettings.ImageSettings;
            C_ImageResizeSettings resize = image.ImageResizeSettings;
            image.ResizeEnabled = checkBoxResizeEnabled.Checked;
            resize.ResizeMode = (C_ImageResizeSettings.ResizeModeEnum)comboBoxResizeMode.SelectedIndex;
            resize.NewSize = new Size((int)numericUpDownWidth.Value, (int)numericUpDownHeight.Value);
            // The single percent box fills both dimensions, e.g. 50 gives SizeF(50, 50).
            resize.PercentSize = new SizeF((float)numericUpDownPercent.Value, (float)numericUpDownPercent.Value);
            resize.ResizeSmallerImages = checkBoxResizeSmallerImages.Checked;
            resize.AutoSwitchSides = checkBoxAutoSwitchSides.Checked;
            resize.InterpolationMode = InterpolationModes[comboBoxInterpolation.SelectedIndex];
            image.RotateEnabled = checkBoxRotateEnabled.Checked;
            resize.Rotate = (C_ImageResizeSettings.RotateEnum)comboBoxRotate.SelectedIndex;
            resize.FlipHorizontally = checkBoxFlipHorizontally.Checked;
            resize.FlipVertically = checkBoxFlipVertically.Checked;

            image.WatermarkEnabled = checkBoxWatermarkEnabled.Checked;
            // Only the watermark selected now is read here; the others were written back when the
            // selection moved away from them.
            ReadWatermark();

            image.BorderEnabled = checkBoxBorderEnabled.Checked;
            // Replaces the whole list with the three controls' borders in the order outer, shadow,
            // inner. A type that was missing from the recipe is now stored as the disabled border
            // GetBorder created, and only the first border of each type survives.
            image.ImageBorderSettings.Borders = new List<C_Border>(new C_Border[] { c_BorderControlOuter.BorderDraw, c_BorderControlShadow.BorderDraw, c_BorderControlInner.BorderDraw });

            image.RenameEnabled = checkBoxRenameEnabled.Checked;
            image.ImageRenameSettings.RenameTemplate = textBoxRenameTemplate.Text;
            image.ImageRenameSettings.Prefix = textBoxPrefix.Text;
            image.ImageRenameSettings.Postfix = textBoxPostfix.Text;
            image.ImageRenameSettings.StartSequence = (int)numericUpDownStartSequence.Value;
            image.ColorDepthEnabled = checkBoxColorDepthEnabled.Checked;
            image.TargetPixelFormat = PixelFormats[comboBoxColorDepth.SelectedIndex];
            resize.TargetImageFormatName = ImageFormats[comboBoxImageFormat.SelectedIndex];
        }

        /// <summary>
        /// Copies the three FTP text boxes into the given object; it is called for the recipe and
        /// for a throwaway object in the connection test.
        /// </summary>
        private void ReadFtpSettings(C_FtpSettings ftpSettings)
        {
            ftpSettings.FtpUrl = textBoxFtpUrl.Text;
            ftpSettings.UserName = textBoxFtpUser.Text;
            ftpSettings.Password = textBoxFtpPassword.Text;
        }

        /// <summary>
        /// The recipe's border of that type, or a new one that is switched off.
        /// </summary>
        private C_Border GetBorder(C_Border.BorderTypeEnum borderType)
        {
            // The first border of the requested type wins; later duplicates of that type are not
            // shown.
            foreach (C_Border border in _processSettings.ImageSettings.ImageBorderSettings.Borders)
            {
                if (border.BorderType == borderType)
                {
                    return border;
                }
            }
            C_Border newBorder = new C_Border();
            newBorder.BorderType = borderType;
            newBorder.Enabled = false;
            return newBorder;
        }

        /// <summary>
        /// Points _watermark at the object behind the selected list entry and loads its fields. The
        /// list index and the PrintingControls index must stay equal, which Add and Remove keep by
        /// changing both at the same position.
        /// </summary>
        private void ShowWatermark()
        {
            int index = listBoxWatermarks.SelectedIndex;
            _watermark = index >= 0 ? _processSettings.ImageSettings.WaterMarkSettings.PrintingControls[index] : null;
            if (_watermark != null)
            {
                checkBoxWatermarkItemEnabled.Checked = _watermark.Enabled;
                textBoxWatermarkText.Text = _watermark.PrintText;
                comboBoxWatermarkPosition.SelectedIndex = Math.Max(0, Array.IndexOf(Positions, _watermark.Position));
                // In percent mode the box shows FontSizePercent, otherwise the font's own size;
                // e.g. a Percent watermark with 5.5 shows 5.5 and sets the unit combo to Percent.
                numericUpDownWatermarkSize.Value = (decimal)(_watermark.FontSizeUnit == C_DrawControlSettings.UnitEnum.Percent ? _watermark.FontSizePercent : _watermark.Font.Size);
                comboBoxWatermarkSizeUnit.SelectedIndex = (int)_watermark.FontSizeUnit;
                // The raw offset values are shown in either unit; the offset unit combo says
                // whether they are pixels or percent.
                numericUpDownWatermarkOffsetX.Value = (decimal)_watermark.OffsetPercent.X;
                numericUpDownWatermarkOffsetY.Value = (decimal)_watermark.OffsetPercent.Y;
                comboBoxWatermarkOffsetUnit.SelectedIndex = (int)_watermark.OffsetUnit;
                numericUpDownWatermarkOpacity.Value = _watermark.Opacity;
                numericUpDownWatermarkAngle.Value = (decimal)_watermark.Angle;
                numericUpDownWatermarkShadow.Value = _watermark.Shadow;
                buttonWatermarkColor.BackColor = _watermark.ForeColor;
                // fontDialog holds the watermark's font between ShowWatermark and ReadWatermark,
                // because no field of the form stores it.
                fontDialog.Font = _watermark.Font;
            }
        }

        /// <summary>
        /// Writes the controls back into _watermark and does nothing when it is null; Add and
        /// Remove rely on that to avoid writing into a new or removed entry.
        /// </summary>
        private void ReadWatermark()
        {
            if (_watermark != null)
            {
                _watermark.Enabled = checkBoxWatermarkItemEnabled.Checked;
                _watermark.PrintText = textBoxWatermarkText.Text;
                _watermark.Position = Positions[comboBoxWatermarkPosition.SelectedIndex];
                _watermark.FontSizeUnit = (C_DrawControlSettings.UnitEnum)comboBoxWatermarkSizeUnit.SelectedIndex;
                // The dialog's font is taken first; in pixel mode it is then replaced by the same
                // family and style at the box's size.
                _watermark.Font = fontDialog.Font;
                if (_watermark.FontSizeUnit == C_DrawControlSettings.UnitEnum.Percent)
                {
                    _watermark.FontSizePercent = (float)numericUpDownWatermarkSize.Value;
                }
                else
                {
                    // Math.Max keeps the size at least 1, e.g. 0 becomes 1, since the Font
                    // constructor rejects sizes of zero or less.
                    _watermark.Font = new Font(fontDialog.Font.FontFamily, Math.Max(1f, (float)numericUpDownWatermarkSize.Value), fontDialog.Font.Style);
                }
                _watermark.OffsetPercent = new PointF((float)numericUpDownWatermarkOffsetX.Value, (float)numericUpDownWatermarkOffsetY.Value);
                _watermark.OffsetUnit = (C_DrawControlSettings.UnitEnum)comboBoxWatermarkOffsetUnit.SelectedIndex;
                _watermark.Opacity = (int)numericUpDownWatermarkOpacity.Value;
                _watermark.Angle = (float)numericUpDownWatermarkAngle.Value;
                _watermark.Shadow = (int)numericUpDownWatermarkShadow.Value;
                _watermark.ForeColor = buttonWatermarkColor.BackColor;
                // Keeps the list text in step with the edited PrintText, showing an empty entry
                // for null.
                listBoxWatermarks.Items[listBoxWatermarks.Items.IndexOf(listBoxWatermarks.SelectedItem)] = _watermark.PrintText ?? "";
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// ReadData must run before DialogResult is set, because setting it on a modal form closes
        /// the dialog; ProcessSettings then holds the edited values.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            ReadData();
            this.DialogResult = DialogResult.OK;
        }

        private void buttonSourceBrowse_Click(object sender, EventArgs e)
        {
            // The browser opens at the current text, and the text box stays unchanged when the
            // dialog is cancelled.
            folderBrowserDialog.SelectedPath = textBoxSourceRoot.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxSourceRoot.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Same pattern as the source browse, applied to the target root box.
        /// </summary>
        private void buttonTargetBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = textBoxTargetRoot.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                textBoxTargetRoot.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// A new target type gives the recipe that target's title, and shows only its fields.
        /// </summary>
        private void comboBoxTargetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The title is replaced by the target's default name when the chosen type differs from
            // the one stored in the recipe, or when the title is empty. For example, a stored FTP
            // recipe titled "Upload" keeps that title when FTP is selected again.
            C_TargetSettings.TargetTypeEnum targetType = TargetTypes[comboBoxTargetType.SelectedIndex];
            if (targetType != _processSettings.TargetSettings.TargetType || string.IsNullOrEmpty(textBoxTitle.Text))
            {
                textBoxTitle.Text = C_ProcessSettings.GetTargetName(targetType);
            }
            // Groups are listed in TargetTypes order, so group i is shown only when item i is
            // selected and every other group is hidden.
            Control[] folder = { labelTargetRoot, textBoxTargetRoot, buttonTargetBrowse, checkBoxShowTargetFolder, checkBoxOverwrite, checkBoxAskOverwrite, checkBoxMoveFile };
            Control[] ftp = { labelFtpUrl, textBoxFtpUrl, buttonFtpTest, labelFtpUser, textBoxFtpUser, labelFtpPassword, textBoxFtpPassword };
            Control[] email = { labelSmtpHost, textBoxSmtpHost, buttonEmailTemplate, labelSmtpPort, numericUpDownSmtpPort, checkBoxSmtpSsl, labelSmtpUser, textBoxSmtpUser, labelSmtpPassword, textBoxSmtpPassword };
            Control[] clipboard = { checkBoxClipboardNotify };
            Control[] facebook = { labelFacebookMode, comboBoxFacebookMode, labelFacebookAlbumName, textBoxFacebookAlbumName, checkBoxFacebookAddComment };
            Control[][] groups = { folder, ftp, email, clipboard, facebook };
            for (int i = 0; i < groups.Length; i++)
            {
                foreach (Control control in groups[i])
                {
                    control.Visible = (i == comboBoxTargetType.SelectedIndex);
                }
            }
        }

        private void comboBoxResizeMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Percentage mode enables only the percent box; ResizeToHeight disables width,
            // ResizeToWidth disables height, and any other mode enables both width and height.
            bool percent = comboBoxResizeMode.SelectedIndex == (int)C_ImageResizeSettings.ResizeModeEnum.ResizeToPercentage;
            numericUpDownPercent.Enabled = percent;
            numericUpDownWidth.Enabled = !percent && comboBoxResizeMode.SelectedIndex != (int)C_ImageResizeSettings.ResizeModeEnum.ResizeToHeight;
            numericUpDownHeight.Enabled = !percent && comboBoxResizeMode.SelectedIndex != (int)C_ImageResizeSettings.ResizeModeEnum.ResizeToWidth;
        }

        /// <summary>
        /// The test uses a new C_FtpSettings filled from the current text boxes, so unsaved input
        /// is tested without changing the recipe.
        /// </summary>
        private void buttonFtpTest_Click(object sender, EventArgs e)
        {
            try
            {
                C_FtpSettings ftpSettings = new C_FtpSettings();
                ReadFtpSettings(ftpSettings);
                this.Cursor = Cursors.WaitCursor;
                new C_Ftp().CheckConnection(ftpSettings);
                // The cursor is reset on both paths; any exception from CheckConnection is shown
                // through C_Exception.ShowException.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, Properties.Resources.FtpConnected);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                C_Exception.ShowException(ex, true);
            }
        }

        private void buttonEmailTemplate_Click(object sender, EventArgs e)
        {
            // FormMessage receives the dialog's copy, and the template is passed in and taken back
            // through EmailMessageTemplate.
            FormMessage formMessage = new FormMessage(FormMessage.MessageModeEnum.Edit, _processSettings);
            formMessage.EmailMessageTemplate = _processSettings.TargetSettings.EmailMessageTemplate;
            if (formMessage.ShowDialog(this) == DialogResult.OK)
            {
                _processSettings.TargetSettings.EmailMessageTemplate = formMessage.EmailMessageTemplate;
                // Clears attachments on the template just stored, so the recipe keeps it without
                // attachments; the change sits in the copy like every other edit.
                _processSettings.TargetSettings.EmailMessageTemplate.Attachments.Clear();
            }
        }

        private void listBoxWatermarks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the selection points at a different object than _watermark, or
            // nothing is current: the old watermark is saved, then the new one is loaded.
            // Reselecting the same entry leaves the controls alone.
            if (_watermark == null || listBoxWatermarks.SelectedIndex < 0 || _processSettings.ImageSettings.WaterMarkSettings.PrintingControls[listBoxWatermarks.SelectedIndex] != _watermark)
            {
                ReadWatermark();
                ShowWatermark();
            }
        }

        private void buttonWatermarkAdd_Click(object sender, EventArgs e)
        {
            // Saves the current entry first; nulling _watermark then makes the selection handler
            // skip ReadWatermark and go straight to ShowWatermark for the new entry.
            ReadWatermark();
            C_DrawControlSettings watermark = new C_DrawControlSettings();
            // The new object is appended to both the recipe list and the list box, so the two
            // indexes stay equal.
            _processSettings.ImageSettings.WaterMarkSettings.PrintingControls.Add(watermark);
            _watermark = null;
            listBoxWatermarks.Items.Add(watermark.PrintText);
            listBoxWatermarks.SelectedIndex = listBoxWatermarks.Items.Count - 1;
        }

        private void buttonWatermarkRemove_Click(object sender, EventArgs e)
        {
            int index = listBoxWatermarks.SelectedIndex;
            if (index >= 0)
            {
                // Nulled first so no control values are written into the entry being removed.
                _watermark = null;
                _processSettings.ImageSettings.WaterMarkSettings.PrintingControls.RemoveAt(index);
                listBoxWatermarks.Items.RemoveAt(index);
                // Selects the same position or the new last one, e.g. removing index 2 of 3
                // selects 1; an empty list gives -1, and ShowWatermark then sets _watermark to
                // null.
                listBoxWatermarks.SelectedIndex = Math.Min(index, listBoxWatermarks.Items.Count - 1);
                // Called directly so the controls follow the new selection even when no selection
                // change event reaches the handler.
                ShowWatermark();
            }
        }

        private void buttonWatermarkFont_Click(object sender, EventArgs e)
        {
            // The font size is copied into the box only in pixel mode; in percent mode the box
            // keeps the percentage, and ReadWatermark still takes the chosen font from fontDialog.
            if (fontDialog.ShowDialog(this) == DialogResult.OK && comboBoxWatermarkSizeUnit.SelectedIndex == (int)C_DrawControlSettings.UnitEnum.Pixel)
            {
                numericUpDownWatermarkSize.Value = (decimal)fontDialog.Font.Size;
            }
        }

        private void buttonWatermarkColor_Click(object sender, EventArgs e)
        {
            // The button's back color holds the watermark color until ReadWatermark stores it, so
            // the color dialog starts from it and writes back only on OK.
            colorDialog.Color = buttonWatermarkColor.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                buttonWatermarkColor.BackColor = colorDialog.Color;
            }
        }
        #endregion
    }
}
