/*
 * Covers how a processing recipe is stored and edited. One test fills a C_ProcessSettings with
 * values from every nested section and serializes it to XML and back. It then compares both the
 * XML and single values such as the encrypted password, colors, fonts and the combined rotate-flip
 * name. Other tests check the comma-delimited stat flag helper and show that a corrupt settings
 * file raises one message without replacing the panel's settings. The last test shows that
 * FormSettings hands back an edited copy on OK while the panel's recipe stays unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ValviTro;
using Xunit;

namespace PhotoResizer.Tests
{
    [Collection("ui")]
    public class SettingsTests
    {
        [Fact]
        public void AFullRecipeRoundTripsThroughXml()
        {
            C_ProcessSettings settings = new C_ProcessSettings(null);
            settings.Title = "web";
            settings.SourceSettings.FileMask = "*.png";
            settings.SourceSettings.EnableFileChecker = true;
            settings.TargetSettings.TargetType = C_TargetSettings.TargetTypeEnum.Facebook;
            settings.TargetSettings.FacebookMode = C_TargetSettings.FacebookModeEnum.AddToFeed;
            settings.TargetSettings.FtpSettings.FtpUrl = "ftp://127.0.0.1:2121/x/";
            settings.TargetSettings.SmtpOptions.Password = UsLibEmailEditor.C_AesEncryption.Encrypt("secret");
            settings.TargetSettings.EmailMessageTemplate.EmailTo = "a@example.test";
            settings.ImageSettings.ImageResizeSettings.NewSize = new Size(640, 480);
            settings.ImageSettings.ImageResizeSettings.TargetImageFormat = ImageFormat.Png;
            settings.ImageSettings.ImageResizeSettings.TransparentColor = Color.Red;
            settings.ImageSettings.ImageResizeSettings.Rotate = C_ImageResizeSettings.RotateEnum.Rotate90;
            settings.ImageSettings.ImageResizeSettings.FlipHorizontally = true;
            settings.ImageSettings.TargetPixelFormat = PixelFormat.Format1bppIndexed;
            settings.ImageSettings.ImageRenameSettings.RenameTemplate = "[#Name]";
            C_DrawControlSettings mark = new C_DrawControlSettings();
            mark.ForeColor = Color.FromArgb(200, 10, 20, 30);
            mark.Font = new Font("Arial", 22f, FontStyle.Bold);
            mark.OffsetPercent = new PointF(3f, 4f);
            settings.ImageSettings.WaterMarkSettings.PrintingControls.Add(mark);
            C_Border border = new C_Border();
            border.BorderType = C_Border.BorderTypeEnum.Shadow;
            border.ForeColor = Color.Red;
            settings.ImageSettings.ImageBorderSettings.Borders.Add(border);

            C_ProcessSettings read = (C_ProcessSettings)C_Serialization.Deserialize(settings.ToXml(), typeof(C_ProcessSettings));

            // Serializing the copy again must give identical XML, so any property that does not
            // survive the round trip shows up here.
            Assert.Equal(settings.ToXml(), read.ToXml());
            // The stored password is the encrypted form, so decrypting the copy proves the
            // ciphertext itself round-trips.
            Assert.Equal("secret", UsLibEmailEditor.C_AesEncryption.Decrypt(read.TargetSettings.SmtpOptions.Password));
            Assert.Equal(mark.ForeColor.ToArgb(), read.ImageSettings.WaterMarkSettings.PrintingControls[0].ForeColor.ToArgb());
            Assert.Equal(22f, read.ImageSettings.WaterMarkSettings.PrintingControls[0].Font.Size);
            Assert.Equal(Color.Red, read.ImageSettings.ImageBorderSettings.Borders[0].ForeColor);
            Assert.Equal(ImageFormat.Png, read.ImageSettings.ImageResizeSettings.TargetImageFormat);
            Assert.Equal(Color.Red, read.ImageSettings.ImageResizeSettings.TransparentColor);
            // Rotate90 combined with FlipHorizontally is expected under the RotateFlipType-style
            // name Rotate90FlipX.
            Assert.Equal("Rotate90FlipX", read.ImageSettings.ImageResizeSettings.RotateFlipString);
        }

        [Fact]
        public void StatFlagsAreAddedAndRemovedOneAtATime()
        {
            // Flags are kept upper case between commas: a null list with "x" added becomes ",X,",
            // and an existing ",P," gets "X," appended.
            Assert.Equal(",X,", C_Functions.AddRemoveStatValue(null, "x", true));
            Assert.Equal(",P,X,", C_Functions.AddRemoveStatValue(",P,", "x", true));
            // Removing "x" from ",P,X,Y," drops only that entry and its comma; removing the only
            // remaining flag gives null rather than a bare comma.
            Assert.Equal(",P,Y,", C_Functions.AddRemoveStatValue(",P,X,Y,", "x", false));
            Assert.Null(C_Functions.AddRemoveStatValue(",P,", "p", false));
        }

        [Fact]
        public void ADamagedSettingsFileIsReportedAndThePanelKeepsItsDefaults()
        {
            C_ResizePanel panel = Ui.NewPanel();
            Directory.CreateDirectory(panel.ProcessSettings.DataPath);
            // The file is cut off after an opening tag, so reading it fails as XML.
            File.WriteAllText(Path.Combine(panel.ProcessSettings.DataPath, panel.FileNameSettings), "<C_ProcessSettings><Title>");
            C_ProcessSettings before = panel.ProcessSettings;
            // OK dismisses the error dialog; exactly one dialog is expected, and the panel must
            // keep the same settings object.
            System.Collections.Generic.List<string> shown = Ui.Answer(DialogResult.OK, () => panel.LoadSettings());
            Assert.Single(shown);
            Assert.Same(before, panel.ProcessSettings);
        }

        [Fact]
        public void SettingsDialogOkReturnsTheEditedRecipeAndCancelTheOld()
        {
            C_ResizePanel panel = Ui.NewPanel();
            FormSettings form = new FormSettings(panel);
            ((TextBox)Ui.Field(form, "textBoxFileMask")).Text = "*.png";
            ((ComboBox)Ui.Field(form, "comboBoxTargetType")).SelectedIndex = 1;
            ((NumericUpDown)Ui.Field(form, "numericUpDownWidth")).Value = 321;
            C_BorderControl outer = (C_BorderControl)Ui.Field(form, "c_BorderControlOuter");
            outer.checkBoxFrameName.Checked = true;
            outer.numericUpDownWidth.Value = 12;
            // The OK handler is invoked by name without showing the form.
            Ui.Click(form, "buttonOk_Click");

            Assert.Equal(DialogResult.OK, form.DialogResult);
            C_ProcessSettings edited = form.ProcessSettings;
            Assert.Equal("*.png", edited.SourceSettings.FileMask);
            // Index 1 of the target type combo maps to FTP, and picking it also sets the title to
            // the FTP name resource.
            Assert.Equal(C_TargetSettings.TargetTypeEnum.Ftp, edited.TargetSettings.TargetType);
            Assert.Equal(Properties.Resources.NameFtp, edited.Title);
            Assert.Equal(321, edited.ImageSettings.ImageResizeSettings.NewSize.Width);
            C_Border border = edited.ImageSettings.ImageBorderSettings.Borders.Find(b => b.BorderType == C_Border.BorderTypeEnum.Outer);
            Assert.True(border.Enabled);
            Assert.Equal(12, border.Width);
            // The panel's mask stays at its default because the form's edits go only to the form's
            // own copy.
            Assert.Equal("*.jpg", panel.ProcessSettings.SourceSettings.FileMask);

            FormSettings cancelled = new FormSettings(panel);
            ((TextBox)Ui.Field(cancelled, "textBoxFileMask")).Text = "*.gif";
            cancelled.DialogResult = DialogResult.Cancel;
            Assert.Equal("*.jpg", panel.ProcessSettings.SourceSettings.FileMask);
        }
    }
}
