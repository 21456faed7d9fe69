/*
 * Exercises the main window's lifecycle through Program.FormMain. The first start gives one panel,
 * each added panel is saved as a numbered ResizeSettings XML file, and a new FormMain reloads
 * those files. Removing panels renumbers the files, and the last panel cannot be removed. The
 * tests also check that window positions persist across instances and that a refused licence puts
 * the form into the trial-expired mode.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotoResizer.Tests
{
    [Collection("ui")]
    public class StartTests
    {
        [Fact]
        public void StartCreatesOnePanelThenTheSavedOnes()
        {
            C_ResizePanel panel = Ui.NewPanel();
            C_PanelItems items = (C_PanelItems)Ui.Field(Program.FormMain, "c_PanelItems");
            Assert.Single(items.flowLayoutPanelItems.Controls);
            Assert.Equal(Properties.Resources.TargetCaption, panel.ProcessSettings.Title);

            Ui.Click(Program.FormMain, "buttonAdd_Click");
            string dataPath = panel.ProcessSettings.DataPath;
            // Files are numbered from zero in panel order, so after one add the two panels are
            // saved as _0 and _1.
            Assert.True(File.Exists(Path.Combine(dataPath, "ResizeSettings_0.XML")));
            Assert.True(File.Exists(Path.Combine(dataPath, "ResizeSettings_1.XML")));

            // A new FormMain is built from the saved files, so two panels are expected.
            Program.FormMain = new FormMain();
            items = (C_PanelItems)Ui.Field(Program.FormMain, "c_PanelItems");
            Assert.Equal(2, items.flowLayoutPanelItems.Controls.Count);
        }

        [Fact]
        public void RemovingAPanelRenumbersTheFilesAndTheLastOneStays()
        {
            C_ResizePanel first = Ui.NewPanel();
            C_PanelItems items = (C_PanelItems)Ui.Field(Program.FormMain, "c_PanelItems");
            Ui.Click(Program.FormMain, "buttonAdd_Click");
            Ui.Click(Program.FormMain, "buttonAdd_Click");
            C_ResizePanel last = (C_ResizePanel)items.flowLayoutPanelItems.Controls[2];
            last.ProcessSettings.Title = "third";
            string dataPath = first.ProcessSettings.DataPath;

            Ui.Answer(DialogResult.Yes, () => Ui.Click(first, "buttonRemove_Click"));

            // Removing the first panel shifts the others down: file _2 disappears and the third
            // panel's title is now found in _1.
            Assert.Equal(2, items.flowLayoutPanelItems.Controls.Count);
            Assert.False(File.Exists(Path.Combine(dataPath, "ResizeSettings_2.XML")));
            Assert.Contains("third", File.ReadAllText(Path.Combine(dataPath, "ResizeSettings_1.XML")));

            // Two more removals are attempted with two panels left; one panel is expected to
            // remain, so removing the only panel is refused.
            Ui.Answer(DialogResult.Yes, () => Ui.Click(items.flowLayoutPanelItems.Controls[0], "buttonRemove_Click"));
            Ui.Answer(DialogResult.Yes, () => Ui.Click(items.flowLayoutPanelItems.Controls[0], "buttonRemove_Click"));
            Assert.Single(items.flowLayoutPanelItems.Controls);
        }

        [Fact]
        public void TheMainAndPreviewWindowsOpenWhereTheyWereClosed()
        {
            Ui.NewPanel();
            Program.FormMain.Show();
            Program.FormMain.Location = new System.Drawing.Point(60, 40);
            // The location is expected to be saved when the form closes and applied when the next
            // instance is shown.
            Program.FormMain.Close();
            Program.FormMain = new FormMain();
            Program.FormMain.Show();
            Assert.Equal(new System.Drawing.Point(60, 40), Program.FormMain.Location);

            C_ProcessSettings settings = new C_ProcessSettings(null);
            settings.SourceSettings.RootUri = settings.DataPath;
            FormPreview preview = new FormPreview(settings);
            preview.Show(Program.FormMain);
            preview.Location = new System.Drawing.Point(300, 200);
            preview.Close();
            preview = new FormPreview(settings);
            preview.Show(Program.FormMain);
            Assert.Equal(new System.Drawing.Point(300, 200), preview.Location);
            preview.Close();
            Program.FormMain.Close();
        }

        [Fact]
        public void ARefusedLicenceGivesTrialExpired()
        {
            Ui.NewPanel();
            FormMain form = Program.FormMain;
            // Reading Handle creates the window handle before LoadModule runs.
            Assert.NotEqual(System.IntPtr.Zero, form.Handle);
            System.Collections.Generic.List<string> texts = Ui.Answer(DialogResult.OK, () =>
            {
                form.LoadModule();
                // The stat value arrives asynchronously, so the pump waits until GetStatValue
                // returns something.
                Ui.Pump(() => form.GetStatValue() != null);
            });

            Assert.Equal(FormMain.AppModeEnum.TrialExpired, form.AppMode);
            Assert.False(form.GetStatValue().Valid);
            // One of the shown dialog texts must mention the expiry.
            Assert.Contains(texts, t => t.Contains("expired"));
        }
    }
}
