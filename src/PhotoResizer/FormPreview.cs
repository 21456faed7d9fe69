/*
 * Lists the files in a folder that match a mask as checkable thumbnails that the user can tick or
 * untick. ShowFiles hands the folder and mask to backgroundWorkerPreview. DoWork loads each file
 * as an Image on the worker thread and reports it through ReportProgress. ProgressChanged then
 * adds the thumbnail and a list item on the UI thread, and RunWorkerCompleted restores the cursor
 * and shows any error. timerStart runs the first load after construction, and timerEdit delays
 * loads after mask edits or a cancelled run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C_UsLibPublic;

namespace PhotoResizer
{
    public partial class FormPreview : Form
    {
        /// <summary>
        /// Read only in the constructor, to fill the mask and source folder.
        /// </summary>
        C_ProcessSettings _processSettings;
        private List<ListViewItem> _listViewItems;
        /// <summary>
        /// Stays false until the constructor has filled the controls, so the change handlers fired
        /// while filling them neither save settings nor start a load.
        /// </summary>
        bool _previewEnabled = false;
        private bool _previewRealTime = true;

        /// <summary>
        /// Passed as the RunWorkerAsync argument, so the worker never reads the text boxes from its
        /// own thread.
        /// </summary>
        public class C_PreviewData
        {
            private string _path;
            private string _fileMask;

            public C_PreviewData(string path, string fileMask)
            {
                this._path = path;
                this._fileMask = fileMask;
            }

            public string Path
            {
                get { return _path; }
            }
            public string FileMask
            {
                get { return _fileMask; }
            }
        }

        public class C_PreviewProgressData
        {
            private string _filePath;
            /// <summary>
            /// Counts only images that loaded, starting at 0. For files a (loads), b (fails) and c
            /// (loads), the indices are 0, 0 and 1; b's index goes unused because its Image is
            /// null.
            /// </summary>
            private int _imageIndex;
            private Image _image;

            public C_PreviewProgressData(string filePath, Image image, int imageIndex)
            {
                this._filePath = filePath;
                this._image = image;
                this._imageIndex = imageIndex;
            }

            public string FilePath
            {
                get { return _filePath; }
            }
            public int ImageIndex
            {
                get { return _imageIndex; }
            }
            public Image Image
            {
                get { return _image; }
            }
        }

        public FormPreview(C_ProcessSettings processSettings)
        {
            InitializeComponent();

            try
            {
                // Dictionary order sets the combo indices 0 to 3, so the default index 2 in the
                // constructor selects 128x128.
                var data = new Dictionary<string, Size>
            {
                { "32x32", new Size(32, 32) },
                { "64x64", new Size(64, 64) },
                { "128x128", new Size(128, 128) },
                { "256x256", new Size(256, 256) }
            };

                comboBoxThumbnail.DataSource = new BindingSource(data, null);
                comboBoxThumbnail.DisplayMember = "Key";
                comboBoxThumbnail.ValueMember = "Value";

                _processSettings = processSettings;
                textBoxFileMask.Text = _processSettings.SourceSettings.FileMask;
                textBoxSource.Text = _processSettings.SourceSettings.RootUri;
                comboBoxThumbnail.SelectedIndex = C_Functions.GetUserIntegerValue("ThumbnailSizeIndex", 2);

                C_Functions.LoadControlPosition(this);

                // The designer sets no Interval, so the timer waits the default 100 ms, which lets
                // the form appear before the first load.
                timerStart.Enabled = true;
                _previewEnabled = true;
            }
            catch (Exception exception)
            {
                C_Exception.ShowException(exception, true);
            }
        }

        public void ShowFiles(string path, string fileMask)
        {
            try
            {
                // Returns before clearing, so nothing changes while the form is still being built.
                if (!_previewEnabled)
                    return;

                listViewPreview.Items.Clear();

                if (string.IsNullOrEmpty(path))
                    return;

                // A load already running is cancelled, and the list is loaded again once the edit
                // timer ticks.
                if (backgroundWorkerPreview.IsBusy)
                {
                    backgroundWorkerPreview.CancelAsync();
                    timerEdit.Enabled = true;
                    return;
                }

                SetCursor(Cursors.WaitCursor);

                // Update and DoEvents repaint the wait label and cursor before the worker starts.
                this.Update();

                // Cleared together with the items so the worker's image indices, which start at 0,
                // match positions in this list.
                imageListPreview.Images.Clear();

                Application.DoEvents();

                C_PreviewData previewData = new C_PreviewData(path, fileMask);
                backgroundWorkerPreview.RunWorkerAsync(previewData);
            }
            catch { }
        }

        private void SetCursor(Cursor cursor)
        {
            this.Cursor = cursor;
            // Any cursor other than Default counts as busy.
            listViewPreview.UseWaitCursor = cursor != Cursors.Default;
            labelWait.Visible = cursor != Cursors.Default;
        }

        private void timerEdit_Tick(object sender, EventArgs e)
        {
            // One-shot: each scheduled load runs once.
            timerEdit.Enabled = false;

            ShowFiles(textBoxSource.Text, textBoxFileMask.Text);
        }

        private void textBoxSource_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBoxFileMask_TextChanged(object sender, EventArgs e)
        {
            if (_previewEnabled)
            {
                // Turning the timer off and on restarts its 3000 ms countdown, so the load runs 3
                // seconds after the last keystroke.
                timerEdit.Enabled = false;
                timerEdit.Enabled = true;
            }
        }






        private void buttonSource_Click(object sender, EventArgs e)
        {
            try
            {
                // The parent of the current folder becomes the starting point. An invalid path
                // throws, and the dialog then keeps its previous path.
                folderBrowseDialogSource.SelectedPath = Path.GetDirectoryName(textBoxSource.Text);
            }

            catch { }

            if (folderBrowseDialogSource.ShowDialog() == DialogResult.OK)
            {
                textBoxSource.Text = folderBrowseDialogSource.SelectedPath;

                ShowFiles(textBoxSource.Text, textBoxFileMask.Text);
            }
        }

        private void comboBoxThumbnail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxThumbnail.SelectedItem != null)
            {
                try
                {
                    listViewPreview.Clear();

                    // The image lists are detached while ImageSize changes and then reattached.
                    // ShowFiles below reloads every thumbnail at the new size.
                    listViewPreview.LargeImageList = null;
                    listViewPreview.SmallImageList = null;

                    // The BindingSource over the dictionary yields KeyValuePair items, whose Value
                    // is the Size.
                    imageListPreview.ImageSize = (Size)((KeyValuePair<string, Size>)comboBoxThumbnail.SelectedItem).Value;
                    listViewPreview.LargeImageList = imageListPreview;
                    listViewPreview.SmallImageList = imageListPreview;

                    if (_previewEnabled)
                    {
                        C_Functions.SetUserValue("ThumbnailSizeIndex", comboBoxThumbnail.SelectedIndex);
                        ShowFiles(textBoxSource.Text, textBoxFileMask.Text);
                    }
                }
                catch { }
            }
        }

        private void comboBoxCheck_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void buttonRevert_Click(object sender, EventArgs e)
        {
            InvertAll();
        }

        private void InvertAll()
        {
            foreach (ListViewItem item in listViewPreview.Items)
            {
                item.Checked = !item.Checked;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewPreview.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Toggles only the selected items. When none are selected, it inverts every item instead.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            bool selectedItemsExists = false;

            foreach (ListViewItem item in listViewPreview.SelectedItems)
            {
                item.Checked = !item.Checked;
                selectedItemsExists = true;
            }

            if (selectedItemsExists == false)
                InvertAll();
        }

        private void FormPreview_Shown(object sender, EventArgs e)
        {

        }

        private void FormPreview_Load(object sender, EventArgs e)
        {

        }

        private void timerStart_Tick(object sender, EventArgs e)
        {
            // One-shot, so the first load happens only once.
            timerStart.Enabled = false;

            try
            {
                this.Update();
                Application.DoEvents();

                ShowFiles(textBoxSource.Text, textBoxFileMask.Text);
            }
            catch { }
        }

        private void FormPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            C_Functions.SaveControlPosition(this);
        }

        private void backgroundWorkerPreview_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls; results reach the UI only through
            // ReportProgress.
            C_PreviewData previewData = e.Argument as C_PreviewData;

            // If the folder is missing or unreadable, this throws and ends the worker.
            // RunWorkerCompleted still runs, so the cursor is reset and the error shown.
            string[] files = Directory.GetFiles(previewData.Path, previewData.FileMask);

            _listViewItems = new List<ListViewItem>();

            int imageIndex = -1;
            int progressPercentage = 0;
            foreach (var file in files)
            {
                // Returns without setting e.Cancel. RunWorkerCompleted still runs and resets the
                // cursor.
                if (backgroundWorkerPreview.CancellationPending)
                    return;

                Image image = null;

                try
                {
                    // Files that aren't images throw here. The file is then still reported with a
                    // null image, and imageIndex stays unchanged.
                    image = Image.FromFile(file);
                    ++imageIndex;
                }
                catch { }

                ++progressPercentage;

                C_PreviewProgressData previewProgressData = new C_PreviewProgressData(file, image, imageIndex);

                // Integer division happens first. With 3 files each step adds 33, giving 33, 66,
                // 99. The ProgressChanged handler ignores the percentage. With no files, the loop
                // body never runs, so nothing is divided by zero.
                backgroundWorkerPreview.ReportProgress(100 / files.Length * progressPercentage, previewProgressData);
            }
        }

        private void backgroundWorkerPreview_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                ListViewItem item = null;

                C_PreviewProgressData previewProgressData = e.UserState as C_PreviewProgressData;

                Image image = previewProgressData.Image;

                if (image != null)
                {
                    imageListPreview.Images.Add(image);
                    // The item's image index is the worker's counter, which matches the position
                    // just added because both start at 0 after ShowFiles.
                    item = new ListViewItem(Path.GetFileName(previewProgressData.FilePath), previewProgressData.ImageIndex);
                    image.Dispose();
                }
                else
                {
                    item = new ListViewItem(Path.GetFileName(previewProgressData.FilePath));
                }

                // Tag keeps the full path, while the text shows only the file name. Every new item
                // starts checked.
                item.Tag = previewProgressData.FilePath;
                item.Checked = true;

                listViewPreview.Items.Add(item);

            }
            catch { }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Only requests a stop, which the worker sees at its next file. This button's
            // DialogResult is Cancel, so the form closes as well.
            backgroundWorkerPreview.CancelAsync();
        }

        private void backgroundWorkerPreview_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after a normal finish, after a cancelled return, and after an exception thrown
            // in DoWork.
            SetCursor(Cursors.Default);
            if (e.Error != null)
            {
                C_Exception.ShowException(e.Error, true);
            }
        }
    }
}
