/*
 * Drives the source side of a panel: dropped files, subfolder handling, the folder watcher and the
 * preview window. Drops and watcher events go through Ui helpers that invoke the panel's own
 * handlers. The tests then read the target folder, the panel's Count and private fields such as
 * the file queue and the busy flag. Background work is awaited with Ui.Pump and a condition rather
 * than a fixed delay.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PhotoResizer.Tests
{
    [Collection("ui")]
    public class SourceTests
    {
        [Fact]
        public void AFolderTargetPanelWritesTheDroppedPhotos()
        {
            string folder = Ui.TempFolder();
            C_ResizePanel panel = Ui.NewPanel();
            panel.ProcessSettings.TargetSettings.RootUri = Path.Combine(folder, "out");
            Directory.CreateDirectory(panel.ProcessSettings.TargetSettings.RootUri);
            Ui.Drop(panel, ImageStepTests.Photo(Path.Combine(folder, "a.jpg"), 900, 600, ImageFormat.Jpeg), ImageStepTests.Photo(Path.Combine(folder, "b.png"), 90, 60, ImageFormat.Png));
            // Both photos are expected in the target under their own names, whatever their size or
            // format, and Count must equal the two dropped files.
            Assert.Equal(new[] { "a.jpg", "b.png" }, Directory.GetFiles(panel.ProcessSettings.TargetSettings.RootUri).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(2, panel.Count);
        }

        [Fact]
        public void WithSubfoldersOnlyTheFolderBelowTheSourceRootIsKept()
        {
            string folder = Ui.TempFolder();
            Directory.CreateDirectory(Path.Combine(folder, "src", "trip"));
            Directory.CreateDirectory(Path.Combine(folder, "src2"));
            C_ResizePanel panel = Ui.NewPanel();
            panel.ProcessSettings.SourceSettings.IncludeSubdirectories = true;
            // The source root ends with a separator. The src2 folder shares the src prefix, yet
            // its file is expected flat in the target, while the trip folder below src is kept.
            panel.ProcessSettings.SourceSettings.RootUri = Path.Combine(folder, "src") + Path.DirectorySeparatorChar;
            panel.ProcessSettings.TargetSettings.RootUri = Path.Combine(folder, "out");
            Ui.Drop(panel, ImageStepTests.Photo(Path.Combine(folder, "src", "trip", "a.jpg"), 40, 30, ImageFormat.Jpeg), ImageStepTests.Photo(Path.Combine(folder, "src2", "b.jpg"), 40, 30, ImageFormat.Jpeg));
            Assert.True(File.Exists(Path.Combine(folder, "out", "trip", "a.jpg")));
            Assert.True(File.Exists(Path.Combine(folder, "out", "b.jpg")));
        }

        [Fact]
        public void TheWatchedFolderQueuesANewFileOnce()
        {
            string folder = Ui.TempFolder();
            C_ResizePanel panel = Ui.NewPanel();
            C_ProcessSettings settings = panel.ProcessSettings;
            settings.SourceSettings.RootUri = folder;
            settings.SourceSettings.EnableFileChecker = true;
            settings.TargetSettings.RootUri = Path.Combine(folder, "out");
            Directory.CreateDirectory(settings.TargetSettings.RootUri);
            // Reassigning the edited object to the property lets the panel apply the watcher
            // options that the next asserts check.
            panel.ProcessSettings = settings;
            string photo = ImageStepTests.Photo(Path.Combine(folder, "new.jpg"), 40, 30, ImageFormat.Jpeg);
            FileSystemEventArgs created = new FileSystemEventArgs(WatcherChangeTypes.Created, folder, "new.jpg");
            Ui.Call(panel, "fileSystemWatcher_Created", panel, created);
            // A Created event followed by a Changed event for the same file must leave the file in
            // the queue only once.
            Ui.Call(panel, "fileSystemWatcher_Changed", panel, new FileSystemEventArgs(WatcherChangeTypes.Changed, folder, "new.jpg"));

            Queue<string> queue = (Queue<string>)Ui.Field(panel, "_fileQueue");
            Assert.Equal(new[] { photo }, queue.ToArray());
            Assert.True(panel.fileSystemWatcher.EnableRaisingEvents);
            Assert.Equal("*.jpg", panel.fileSystemWatcher.Filter);
            // Waits until the queued file is processed and the busy flag clears before the watcher
            // is turned off and the target is read.
            Ui.Pump(() => panel.Count == 1 && !(bool)Ui.Field(panel, "_isBusy"));
            panel.fileSystemWatcher.EnableRaisingEvents = false;
            Assert.Equal(new[] { "new.jpg" }, Directory.GetFiles(settings.TargetSettings.RootUri).Select(Path.GetFileName).ToArray());
        }

        [Fact]
        public void ThePreviewListsOnlyTheFilesMatchingTheMask()
        {
            string folder = Ui.TempFolder();
            ImageStepTests.Photo(Path.Combine(folder, "a.jpg"), 40, 30, ImageFormat.Jpeg);
            ImageStepTests.Photo(Path.Combine(folder, "b.jpg"), 40, 30, ImageFormat.Jpeg);
            ImageStepTests.Photo(Path.Combine(folder, "c.png"), 40, 30, ImageFormat.Png);
            C_ProcessSettings settings = new C_ProcessSettings(null);
            settings.SourceSettings.RootUri = folder;
            FormPreview preview = new FormPreview(settings);
            // ShowFiles fills the list on a background worker, so the pump waits for two items and
            // an idle worker.
            preview.ShowFiles(folder, "*.jpg");
            Ui.Pump(() => preview.listViewPreview.Items.Count == 2 && !((System.ComponentModel.BackgroundWorker)Ui.Field(preview, "backgroundWorkerPreview")).IsBusy);
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, preview.listViewPreview.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n).ToArray());

            // Adds m0.jpg to m39.jpg; the mask m1*.jpg then matches m1 and m10 to m19, which gives
            // the eleven items expected below.
            for (int i = 0; i < 40; i++)
            {
                ImageStepTests.Photo(Path.Combine(folder, "m" + i + ".jpg"), 40, 30, ImageFormat.Jpeg);
            }
            preview.ShowFiles(folder, "*.jpg");
            preview.textBoxFileMask.Text = "m1*.jpg";
            // The edit timer's tick is called directly, so the new mask is applied without waiting
            // for the timer interval.
            Ui.Click(preview, "timerEdit_Tick");
            Ui.Pump(() => !((System.ComponentModel.BackgroundWorker)Ui.Field(preview, "backgroundWorkerPreview")).IsBusy && !((Timer)Ui.Field(preview, "timerEdit")).Enabled);
            Assert.Equal(11, preview.listViewPreview.Items.Count);
            Assert.All(preview.listViewPreview.Items.Cast<ListViewItem>(), i => Assert.StartsWith("m1", i.Text));
        }
    }
}
