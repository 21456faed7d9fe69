/*
 * Runs resize jobs for one set of settings: files come from a preview form or file dialog,
 * drag-and-drop, a clipboard paste or a file system watcher, and Run hands them with the panel's
 * C_ProcessSettings to a BackgroundWorker. The worker transforms each file through
 * C_ImageProcessor, writes folder and FTP output itself, and reports each finished file or
 * exception back to the UI thread as progress. RunWorkerCompleted then delivers by target type:
 * Facebook uploads one file at a time, clipboard images, or an e-mail form sent over SMTP. While a
 * run is active, new files wait in _fileQueue and a timer starts the next run once the worker is
 * idle. Settings are stored as XML in a file named after the panel's position in its parent.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using ValviTro;
using Facebook;
using fb_csharp_sdk_winforms;
using System.Net.Mail;
using System.Net;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using PhotoResizer.Properties;
using C_UsLibPublic;


namespace PhotoResizer
{
    /// <summary>
    /// C_ResizePanel
    /// </summary>
    [Serializable]
    public partial class C_ResizePanel : UserControl
    {
        #region Local Variables
        /// <summary>
        /// The panel's settings. The constructor builds a default bound to this panel, the
        /// ProcessSettings setter replaces it, and ShowData, Run and the worker all read it.
        /// </summary>
        private C_ProcessSettings _processSettings = null;
        /// <summary>
        /// Files waiting for a run: filled by the watcher, by paste, and by Run when the worker is
        /// busy. timerFileQueue_Tick moves them into _fileList.
        /// </summary>
        private Queue<string> _fileQueue = new Queue<string>();
        /// <summary>
        /// Files for the next call to Run. Every source handler clears and refills it before
        /// calling Run, which passes it to C_ProcessData.
        /// </summary>
        private List<string> _fileList = new List<string>();
        /// <summary>
        /// Permission scopes passed to the login dialog in SendPhotoToFacebook.
        /// </summary>
        private const string ExtendedPermissions = "user_about_me,user_photos,publish_stream";
        /// <summary>
        /// Album message entered in the album form and passed to CreateAlbum. Run resets it to
        /// null.
        /// </summary>
        private string message = null;
        /// <summary>
        /// Tab shown the next time the settings button opens FormSettings. It is stored whether
        /// that dialog was confirmed or not.
        /// </summary>
        private int _lastOpenTabPage = 0;

        /// <summary>
        /// Set when login, album choice or a post is cancelled. The Facebook loop in
        /// RunWorkerCompleted checks it before each file, and Run clears it.
        /// </summary>
        private bool _cancel = false;
        private const string AppId = "YOUR_FACEBOOK_APP_ID";

        /// <summary>
        /// Album the photos are posted to. Null means posting to me/photos or me/feed. Run resets
        /// it, so an album is created or chosen at most once per run.
        /// </summary>
        private string albumId = null;
        /// <summary>
        /// "me" is the marker for no new album. FacebookAction falls back to it when a name is
        /// empty, and Run restores it.
        /// </summary>
        private string albumName = "me";

        /// <summary>
        /// FacebookAction replaces this with a client that carries the access token. The first
        /// instance exists so buttonCancel_Click can call CancelAsync before any upload has
        /// started.
        /// </summary>
        private FacebookClient _fb = new FacebookClient();
        /// <summary>
        /// Makes the album dialog appear only for the first file of a run. FacebookAction clears it
        /// after a confirmed choice, and Run sets it again.
        /// </summary>
        private bool _showFacebookDialog = true;
        /// <summary>
        /// Progress for uploads uses 100 steps per file: _fbFilesMax is the number of files and
        /// _fbFilesIndex the number already sent. With 3 files the bar maximum is 300.
        /// </summary>
        private int _fbFilesMax = 0;
        private int _fbFilesIndex = 0;
        /// <summary>
        /// True between PostAsync and fb_PostCompleted. FacebookAction pumps messages until it
        /// turns false, which makes each upload finish before the next one starts.
        /// </summary>
        private bool _fbSendingFile = false;

        /// <summary>
        /// Kept across files and runs, so the login is shown again only when there is none yet or
        /// the last result was not a success.
        /// </summary>
        private FacebookLoginDialog fbLoginDlg;
        /// <summary>
        /// Photo comments keyed by lower-cased file path, used to prefill the photo dialog.
        /// FacebookAction caps it at 200 entries.
        /// </summary>
        private SortedList<string, string> _facebookFileDescription = new SortedList<string, string>();
        /// <summary>
        /// True from starting the worker until the finally block of RunWorkerCompleted. Run uses it
        /// to choose between starting the worker and queueing the files.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// Error of the last post, set by fb_PostCompleted and reset at the start of each upload.
        /// </summary>
        private Exception _fbException = null;

        /// <summary>
        /// Counted on the UI thread in the progress and completion handlers and exposed through
        /// Count and CountError.
        /// </summary>
        private int _count = 0;
        private int _countError = 0;

        #endregion
        #region Properties & Events
        /// <summary>
        /// InitializeComponent has to run first, because ShowData writes to the labels it creates.
        /// Failures in building the default settings are shown rather than thrown, so the control
        /// is still created.
        /// </summary>
        public C_ResizePanel()
        {
            this.InitializeComponent();
            try
            {
                _processSettings = new C_ProcessSettings(this);
                ShowData();
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        #endregion
        #region Implementation
        /// <summary>
        /// Incremented once for each progress report that carries C_ProcessData, which is one
        /// report per finished file. The initial report at 0 carries nothing and is not counted.
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Counts exceptions reported by the worker plus the per-file exceptions recorded in
        /// TransformFileParameters after a run.
        /// </summary>
        public int CountError
        {
            get { return _countError; }
            set { _countError = value; }
        }
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        /// <summary>
        /// Position of this panel in its parent's Controls, or 0 when it has no parent. It names
        /// the settings file and the temp folder Panel_&lt;Index&gt;, so it shifts when earlier
        /// panels are removed.
        /// </summary>
        public int Index
        {
            get
            {
                int value = 0;
                if (this.Parent != null)
                {
                    Control control = this.Parent;
                    if (control != null)
                    {
                        value = control.Controls.IndexOf(this);
                    }
                }
                return value;
            }

        }
        /// <summary>
        /// The panel's height follows its three parts plus a 6 px margin whenever the button row
        /// wraps to a new height.
        /// </summary>
        private void flowLayoutPanelButtons_SizeChanged(object sender, EventArgs e)
        {
            this.Height = this.flowLayoutPanelButtons.Height + this.flowLayoutPanelDetails.Height + panelProgressBar.Height + 6;
        }
        private void buttonStart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the per-run upload state and optionally asks for confirmation. It then starts the
        /// worker with a C_ProcessData built from the settings and _fileList, or, when a run is
        /// active, moves the files into the queue for the timer. It returns false only when the
        /// user declines; a queued batch also returns true.
        /// </summary>
        private bool Run()
        {
            bool value = true;

            _showFacebookDialog = true;
            Cancel = false;
            message = null;
            albumName = "me";
            this.albumId = null;
            progressBar.Maximum = 100;

            if (this._processSettings.SourceSettings.AskBeforeStart)
            {
                // Toggling TopMost around DoEvents brings the main form to the front, so the
                // question also appears in front when the run was started by the watcher or the
                // timer.
                Program.FormMain.TopMost = true;
                Application.DoEvents();
                Program.FormMain.TopMost = false;
                if (MessageBox.Show(Program.FormMain,
                    string.Format(PhotoResizer.Properties.Resources.StartTransformation, _processSettings.Title, _processSettings.SourceSettings.SourceType),
                    Properties.Resources.StartTransformationTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }

            }

            // Swaps the settings button for cancel and shows the progress bar. EndTransport
            // switches them back when the run completes.
            buttonDetailSet.Visible = false;
            buttonCancel.Visible = true;
            progressBar.Visible = true;
            // The application mode is copied into the settings before the data object is built
            // from them.
            _processSettings.AppMode = Program.FormMain.AppMode;
            C_ProcessData processData = new C_ProcessData(_processSettings, _fileList);
            if (!_isBusy)
            {
                _isBusy = true;
                // Progress reporting and cancellation are switched on before each start.
                // ReportProgress and CancelAsync need them.
                backgroundWorkerImage.WorkerReportsProgress = true;
                backgroundWorkerImage.WorkerSupportsCancellation = true;
                backgroundWorkerImage.RunWorkerAsync(processData);
            }
            else
            {
                // The files move to the queue and _fileList is emptied. The timer calls Run again
                // once the worker is no longer busy.
                foreach (var item in _fileList)
                {
                    this._fileQueue.Enqueue(item);

                }
                _fileList.Clear();
                timerFileQueue.Enabled = true;
            }
            return value;
        }

        /// <summary>
        /// Gets source files in one of two ways. The preview form returns the paths stored in the
        /// Tag of each checked item, skipping items whose Tag fails; otherwise a multi-select file
        /// dialog is used. Either way the root folder can be remembered and Run is called.
        /// </summary>
        private void buttonSource_Click(object sender, EventArgs e)
        {
            try
            {
                _fileList.Clear();
                if (this._processSettings.SourceSettings.ShowPreviewWindow)
                {
                    FormPreview formPreview = new FormPreview(_processSettings);
                    if (formPreview.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        foreach (var item in formPreview.listViewPreview.CheckedItems)
                        {
                            try
                            {
                                _fileList.Add(((ListViewItem)item).Tag.ToString());
                            }
                            catch { }
                        }
                        try
                        {
                            if (_processSettings.SourceSettings.RememberLastFolder)
                            {
                                _processSettings.SourceSettings.RootUri = formPreview.textBoxSource.Text;
                            }
                            Run();
                        }
                        catch (Exception ex)
                        {
                            C_Exception.ShowException(ex, true);
                        }
                    }
                }
                else
                {
                    // The dialog opens in the source root with the mask as file name. The filter
                    // repeats the mask as label and pattern: a mask of *.jpg gives "*.jpg|*.jpg|"
                    // followed by the all-files entry. If the combined filter is rejected, only
                    // the all-files filter is used.
                    openFileDialogSource.InitialDirectory = _processSettings.SourceSettings.RootUri;
                    openFileDialogSource.FileName = _processSettings.SourceSettings.FileMask;
                    try
                    {
                        openFileDialogSource.Filter = _processSettings.SourceSettings.FileMask + "|" + _processSettings.SourceSettings.FileMask + "|" + Properties.Resources.AllFilesFilter;
                    }
                    catch
                    {
                        openFileDialogSource.Filter = Properties.Resources.AllFilesFilter;
                    }
                    if (openFileDialogSource.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {
                            if (_processSettings.SourceSettings.RememberLastFolder)
                            {
                                // FileName holds the first selected file, so its folder becomes
                                // the new root.
                                _processSettings.SourceSettings.RootUri = System.IO.Path.GetDirectoryName(openFileDialogSource.FileName);
                            }
                            _fileList.AddRange(openFileDialogSource.FileNames);
                            Run();
                        }
                        catch (Exception ex)
                        {
                            C_Exception.ShowException(ex, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It takes the culture from the data object so text and formats
        /// match the UI. For each file it builds the target path, the optional subfolder and the
        /// new extension, uses a temp path for non-folder targets, transforms the file, handles it
        /// by target type and reports progress.
        /// </summary>
        private void backgroundWorkerImage_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            int progress = 0;
            try
            {
                C_ProcessData processData = e.Argument as C_ProcessData;
                Application.CurrentCulture = processData.Culture;
                Thread.CurrentThread.CurrentCulture = processData.Culture;
                Thread.CurrentThread.CurrentUICulture = processData.Culture;
                // An initial report of 0 with no user state resets the bar without counting a
                // file.
                bw.ReportProgress(0);

                C_ImageProcessor imageProcessor = new C_ImageProcessor(processData.ProcessSettings);
                int maxCount = processData.FileNames.Count;
                int index = 0;
                // Numbering for renamed files starts at StartSequence and moves up by one per
                // file. It is written back into the settings after each file, so the next run
                // continues the numbering.
                int imageSequence = processData.ProcessSettings.ImageSettings.ImageRenameSettings.StartSequence;
                if (processData != null)
                {

                    string targetFolder = _processSettings.TargetSettings.RootUri;
                    List<string> fileList = new List<string>();
                    // The loop works on a copy of the names, not on the list held by the data
                    // object.
                    fileList.AddRange(processData.FileNames);


                    foreach (string sourceFile in fileList)
                    {
                        // Set by CancelAsync from the cancel button. The loop stops before the
                        // next file, but e.Result is still set, so the files done so far are
                        // delivered.
                        if (bw.CancellationPending)
                        {
                            break;
                        }
                        string fileName = Path.GetFileName(sourceFile);
                        string subDir = null;
                        string targetFile = Path.Combine(targetFolder, fileName);
                        if (_processSettings.SourceSettings.IncludeSubdirectories)
                        {
                            // The check ignores case because both sides are lower-cased. Trailing
                            // separators are trimmed, so a root of C:\Photos\ matches the same
                            // files as C:\Photos.
                            string sourceDir = _processSettings.SourceSettings.RootUri.ToLower().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

                            string currentDir = Path.GetDirectoryName(sourceFile).ToLower();
                            // subDir is the part of the file's folder below the source root,
                            // lower-cased with it. Root C:\Photos and file C:\Photos\Trip\a.jpg
                            // give \trip and a target of <target>\trip\a.jpg. Files directly in
                            // the root, or outside it, leave subDir null.
                            if (currentDir.StartsWith(sourceDir + Path.DirectorySeparatorChar))
                            {
                                try
                                {
                                    subDir = currentDir.Substring(sourceDir.Length);
                                }
                                catch { }
                            }
                            // Plain concatenation works because subDir starts with a separator. A
                            // null subDir adds nothing.
                            targetFile = Path.Combine(targetFolder + subDir, fileName);
                            switch (_processSettings.TargetSettings.TargetType)
                            {
                                case C_TargetSettings.TargetTypeEnum.Folder:
                                    // Only a folder target creates the mirrored subfolder here.
                                    // Other targets get their temp folder further down.
                                    Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
                                    break;
                                case C_TargetSettings.TargetTypeEnum.Ftp:
                                    break;
                                case C_TargetSettings.TargetTypeEnum.Email:
                                    break;
                                case C_TargetSettings.TargetTypeEnum.ImageList:
                                    break;
                                case C_TargetSettings.TargetTypeEnum.Printer:
                                    break;
                                default:
                                    break;
                            }
                        }
                        if (_processSettings.ImageSettings.ImageResizeSettings.TargetImageFormat != null)
                        {

                            // Replaces the extension with the target format name, so a.png becomes
                            // a.<format name> in the same folder.
                            targetFile = System.IO.Path.ChangeExtension(targetFile, "." + _processSettings.ImageSettings.ImageResizeSettings.TargetImageFormatName);
                        }

                        // FTP, e-mail, clipboard and Facebook output first go to the temp folder
                        // under <temp>\<company>\<product>\<target type>\Panel_<Index><subDir>.
                        // Separate panels and target types do not write to the same files.
                        if ((_processSettings.TargetSettings.TargetType == C_TargetSettings.TargetTypeEnum.Ftp) |
                            (_processSettings.TargetSettings.TargetType == C_TargetSettings.TargetTypeEnum.Email) |
                            (_processSettings.TargetSettings.TargetType == C_TargetSettings.TargetTypeEnum.Clipboard) |
                            (_processSettings.TargetSettings.TargetType == C_TargetSettings.TargetTypeEnum.Facebook))
                        {
                            if (string.IsNullOrEmpty(subDir))
                            {
                                targetFile = Path.Combine(System.IO.Path.GetTempPath(), Application.CompanyName, Application.ProductName, _processSettings.TargetSettings.TargetType.ToString(), "Panel_" + this.Index, fileName);
                            }
                            else
                            {
                                targetFile = Path.Combine(System.IO.Path.GetTempPath(), Application.CompanyName, Application.ProductName,
                                    _processSettings.TargetSettings.TargetType.ToString(), "Panel_" + this.Index + subDir, fileName);
                            }
                            try
                            {
                                // A folder with the target's name is removed; Directory.Delete
                                // fails on a non-empty folder, and that failure is ignored. An
                                // existing file is deleted so the transform writes a new one.
                                if (System.IO.Directory.Exists(targetFile))
                                {
                                    Directory.Delete(targetFile);
                                }
                            }
                            catch { }
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(targetFile));
                            if (System.IO.File.Exists(targetFile))
                            {
                                System.IO.File.Delete(targetFile);
                            }

                        }

                        // The parameters carry the sequence number and rename settings, so the
                        // file actually written may differ from targetFile. The code below uses
                        // TargetUri for that reason.
                        C_TransformFileParameters transformFileParameters = new C_TransformFileParameters(_processSettings.SourceSettings.RootUri, sourceFile, targetFile, processData.ProcessSettings.ImageSettings.ImageResizeSettings.TargetImageFormat, imageSequence, _processSettings.ImageSettings.ImageRenameSettings);
                        imageProcessor.TransformFile(transformFileParameters);

                        processData.TransformFileParameters = transformFileParameters;
                        // Every output path is recorded. The Facebook upload reads this list, and
                        // DisposeAttachmens deletes the files in it.
                        processData.TargetFileNames.Add(transformFileParameters.TargetUri);
                        switch (_processSettings.TargetSettings.TargetType)
                        {
                            case C_TargetSettings.TargetTypeEnum.Folder:
                                try
                                {
                                    // Opened once per run, after the last file.
                                    if (_processSettings.TargetSettings.ShowTargetFolder && index == maxCount - 1)
                                    {
                                        // Opens the target root in the shell once per run, after
                                        // the last file. A failure to open it is ignored.
                                        System.Diagnostics.Process.Start(_processSettings.TargetSettings.RootUri);
                                    }
                                }
                                catch { }

                                break;
                            case C_TargetSettings.TargetTypeEnum.Ftp:
                                // The subfolder becomes a relative FTP path: \trip\day1 becomes
                                // trip/day1. The ListDir probe ignores errors, the folder is made,
                                // and the file is uploaded as trip/day1/<name>. Upload errors are
                                // not caught here, so they end the whole run through the outer
                                // catch. The local temp copy is deleted after the upload.
                                C_Ftp ftp = new C_Ftp();
                                string destDir = null;
                                if ((_processSettings.SourceSettings.IncludeSubdirectories) && (!string.IsNullOrEmpty(transformFileParameters.SubDir)))
                                {
                                    destDir = transformFileParameters.SubDir.Replace('\\', '/');
                                    destDir = destDir.TrimStart(new char[] { '/' });
                                    try
                                    {
                                        ftp.ListDir(_processSettings.TargetSettings.FtpSettings, _processSettings.TargetSettings.FtpSettings.FtpUrl + destDir);
                                    }
                                    catch { }
                                }
                                string targetDestFile = fileName;
                                if (!string.IsNullOrEmpty(destDir))
                                {
                                    targetDestFile = destDir + "/" + fileName;
                                    ftp.MakeDirectory(_processSettings.TargetSettings.FtpSettings, _processSettings.TargetSettings.FtpSettings.FtpUrl + destDir);
                                }
                                ftp.UploadFile(_processSettings.TargetSettings.FtpSettings, transformFileParameters.TargetUri, targetDestFile);
                                try
                                {
                                    if (System.IO.File.Exists(transformFileParameters.TargetUri))
                                    {
                                        System.IO.File.Delete(transformFileParameters.TargetUri);
                                    }
                                }
                                catch { }
                                break;
                            // The images are collected here and set on the clipboard later on the
                            // UI thread, in RunWorkerCompleted. A failure is recorded in the
                            // data's exception list and does not end the run.
                            case C_TargetSettings.TargetTypeEnum.Clipboard:
                                try
                                {
                                    // A copy is kept, so the file is released and can be deleted.
                                    using (Image image = Bitmap.FromFile(transformFileParameters.TargetUri))
                                    {
                                        processData.ClipboradImages.Add(new Bitmap(image));
                                    }
                                    try
                                    {
                                        if (System.IO.File.Exists(transformFileParameters.TargetUri))
                                        {
                                            System.IO.File.Delete(transformFileParameters.TargetUri);
                                        }
                                    }
                                    catch { }

                                }
                                catch (Exception ex)
                                {
                                    processData.Exceptions.Add(ex);
                                }
                                break;
                            case C_TargetSettings.TargetTypeEnum.Email:
                                try
                                {
                                    string mimeType = C_MimeType.GetMIMEType(fileName);
                                    // The attachment keeps the temp file open until
                                    // DisposeAttachmens or smtpClient_SendCompleted closes it. The
                                    // stream is rewound before the attachment is added to the list
                                    // for the message form.
                                    Attachment attachment = new Attachment(transformFileParameters.TargetUri, mimeType);
                                    if (attachment.ContentStream != null)
                                    {
                                        attachment.ContentStream.Position = 0;
                                    }
                                    processData.Attachments.Add(attachment);
                                }
                                catch (Exception ex)
                                {
                                    processData.Exceptions.Add(ex);
                                }
                                break;
                            case C_TargetSettings.TargetTypeEnum.ImageList:
                                break;
                            case C_TargetSettings.TargetTypeEnum.Printer:
                                break;
                            // Nothing happens here for Facebook. The upload runs after completion,
                            // from TargetFileNames.
                            case C_TargetSettings.TargetTypeEnum.Facebook:

                                break;
                            default:
                                break;
                        }
                        index++;
                        // Percentage of files done, rounded: with 3 files, after the second 100f /
                        // 3 * 2 = 66.67 gives 67. The data object travels as user state, so the UI
                        // counts the file.
                        progress = System.Convert.ToInt32(100f / maxCount * index);
                        bw.ReportProgress(progress, processData);
                        // A cancel flag on the data object also stops the loop, right after the
                        // current file has been reported.
                        if (processData.Cancel)
                        {
                            break;
                        }
                        imageSequence++;
                        processData.ProcessSettings.ImageSettings.ImageRenameSettings.StartSequence = imageSequence;
                    }
                }
                e.Result = processData;
            }
            catch (Exception ex)
            {
                // Exceptions travel as progress user state so they are shown on the UI thread.
                // e.Result then stays unset, so RunWorkerCompleted skips delivery; attachments
                // opened so far are closed here.
                bw.ReportProgress(progress, ex);
                // The argument is read again here, because processData is out of scope in the
                // catch.
                C_ProcessData failedData = e.Argument as C_ProcessData;
                if (failedData != null && failedData.Attachments.Count > 0)
                {
                    DisposeAttachmens(failedData);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The user state tells the cases apart: C_ProcessData means one
        /// file finished, an Exception means the run failed, and null is the initial reset.
        /// </summary>
        private void backgroundWorkerImage_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            C_ProcessData processData = e.UserState as C_ProcessData;
            if (processData != null)
            {
                _count += 1;
            }
            Exception ex = e.UserState as Exception;
            if (ex != null)
            {
                _countError += 1;
                C_Exception.ShowException(ex, true);
            }

        }


        /// <summary>
        /// Runs on the UI thread. When the worker failed, e.Result is null and nothing is
        /// delivered. Otherwise it uploads to Facebook, then fills the clipboard, then offers the
        /// e-mail. The finally block always restores the buttons and clears _isBusy, so Run starts
        /// the worker again next time.
        /// </summary>
        private void backgroundWorkerImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            C_ProcessData processData = (e.Result as C_ProcessData);
            try
            {
                if (processData != null)
                {
                    try
                    {
                        // Exceptions recorded by the transform are added to the error count. If
                        // TransformFileParameters is null, as when no file was processed, the step
                        // is skipped.
                        this._countError += processData.TransformFileParameters.Exceptions.Count;
                    }
                    catch { }
                    if (processData.ProcessSettings.TargetSettings.TargetType == C_TargetSettings.TargetTypeEnum.Facebook)
                    {
                        _fbFilesMax = processData.TargetFileNames.Count;
                        _fbFilesIndex = 0;
                        progressBar.Value = 0;
                        // The bar runs to 100 per file. fb_UploadProgressChanged adds each file's
                        // percentage to its offset.
                        progressBar.Maximum = _fbFilesMax * 100;
                        try
                        {

                            foreach (string fileName in processData.TargetFileNames)
                            {
                                try
                                {
                                    // Set when login or the album choice was cancelled. The
                                    // remaining uploads are skipped and the pending file list is
                                    // dropped.
                                    if (this.Cancel)
                                    {
                                        _fileList.Clear();
                                        break;
                                    }
                                    // Returns only after the post has completed, because
                                    // FacebookAction pumps messages until then. Files are
                                    // therefore sent one at a time, and each temp copy is deleted
                                    // after it is sent.
                                    SendPhotoToFacebook(processData, fileName);
                                    try
                                    {
                                        if (File.Exists(fileName))
                                        {
                                            File.Delete(fileName);
                                        }
                                    }
                                    catch { }
                                }
                                catch (Exception ex)
                                {
                                    C_Exception.ShowException(ex, true);
                                    // A failure is shown and ends the loop, so the remaining files
                                    // are not sent.
                                    break;
                               }
                                _fbFilesIndex += 1;
                            }
                        }
                        catch { }
                    }
                    if ((processData.ClipboradImages != null) && (processData.ClipboradImages.Count > 0))
                    {
                       foreach (Image image in processData.ClipboradImages)
                        {
                            // Each SetImage replaces the clipboard contents, so after several
                            // files only the last image stays on the clipboard. The image is not
                            // disposed: Mono's clipboard keeps the image itself, not a copy, and
                            // reading a disposed one ends the program.
                            Clipboard.SetImage(image);
                            if (processData.ProcessSettings.TargetSettings.ClipboardNotify)
                            {
                                MessageBox.Show(Resources.ClipboardNotify);
                            }
                        }
                    }
                    if ((processData.Attachments != null) && (processData.Attachments.Count > 0))
                    {
                        // The form gets every attachment. On OK the mail is sent asynchronously,
                        // with the form as user state so smtpClient_SendCompleted can close the
                        // attachments and delete their files. If the dialog is cancelled or the
                        // send cannot start, DisposeAttachmens does that instead.
                        FormMessage formMessage = new FormMessage(FormMessage.MessageModeEnum.Send, _processSettings);
                        formMessage.EmailMessageTemplate = _processSettings.TargetSettings.EmailMessageTemplate;
                        foreach (Attachment attachment in processData.Attachments)
                        {
                            formMessage.c_AttachmentPanelButtons.c_AttachmentsPanel.AddFromAttachment(attachment, true);

                        }
                        formMessage.c_AttachmentPanelButtons.Visible = true;
                        if (formMessage.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {

                                SmtpClient smtpClient = new SmtpClient(this._processSettings.TargetSettings.SmtpOptions.Host, this._processSettings.TargetSettings.SmtpOptions.Port);
                                smtpClient.EnableSsl = this._processSettings.TargetSettings.SmtpOptions.EnableSsl;
                                // The password is kept encrypted in the settings and is decrypted
                                // only to build the credential.
                                NetworkCredential credential = new System.Net.NetworkCredential(this._processSettings.TargetSettings.SmtpOptions.UserName, UsLibEmailEditor.C_AesEncryption.Decrypt(this._processSettings.TargetSettings.SmtpOptions.Password));
                                smtpClient.Credentials = credential;
                                smtpClient.SendCompleted += new SendCompletedEventHandler(smtpClient_SendCompleted);
                                smtpClient.SendAsync(formMessage.MailMessage, formMessage);
                            }
                            catch (Exception ex)
                            {
                                DisposeAttachmens(processData);
                                C_Exception.ShowException(ex, true);
                            }
                        }
                        else
                        {
                            DisposeAttachmens(processData);
                        }
                    }
                }
            }
            catch { }
            finally
            {
                try
                {
                    EndTransport();
                }
                catch { }
                _isBusy = false;
            }

        }

        /// <summary>
        /// Closes each attachment stream so its file is unlocked, then deletes every target file of
        /// the run. A failure in the attachment loop stops that loop; each file delete is tried on
        /// its own, and its errors are ignored.
        /// </summary>
        private static void DisposeAttachmens(C_ProcessData processData)
        {
            try
            {
                foreach (Attachment attachment in processData.Attachments)
                {
                    attachment.ContentStream.Close();
                    attachment.Dispose();
                }
            }
            catch {}
            try
            {
                foreach (string file in processData.TargetFileNames)
                {
                    try { System.IO.File.Delete(file); }
                    catch { }
                }
            }
            catch { }
        }
        /// <summary>
        /// Reverses the UI switch made by Run.
        /// </summary>
        private void EndTransport()
        {
            progressBar.Visible = false;
            buttonCancel.Visible = false;
            buttonDetailSet.Visible = true;
        }

        /// <summary>
        /// Goes through the attachments of the message form. It reads each file name from its
        /// FileStream before closing the stream, then deletes the file; if the stream is not a
        /// FileStream the name stays null and nothing is deleted. Afterwards it reports success or
        /// the send error.
        /// </summary>
        private void smtpClient_SendCompleted(object sender, AsyncCompletedEventArgs e)
        {

            try
            {
                FormMessage formMessage = e.UserState as FormMessage;
                if (formMessage != null)
                {
                    try
                    {
                        foreach (Attachment attachment in formMessage.Attachments)
                        {
                            string fileName = null;
                            try
                            {
                                fileName = ((System.IO.FileStream)attachment.ContentStream).Name;
                            }
                            catch { }
                            try
                            {
                                attachment.ContentStream.Close();
                                attachment.Dispose();
                            }
                            catch { }
                            try
                            {
                                if (fileName != null)
                                {
                                    File.Delete(fileName);
                                }
                            }
                            catch { }
                        }

                    }
                    catch { }

                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
            if (e.Error == null)
            {
                MessageBox.Show(Program.FormMain, Resources.EmailSent);
            }
            else
            {
                C_Exception.ShowException(e.Error, true);
            }

        }
        #endregion


        /// <summary>
        /// Shared by the source, paste, destination and settings buttons and by the details panel.
        /// Dropping files on any of them replaces the file list and starts a run.
        /// </summary>
        private void buttonSource_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                _fileList.Clear();
                _fileList.AddRange(fileNames);
                Run();
            }
        }

        /// <summary>
        /// Only file drops get the copy effect. Anything else keeps the default effect, so the drop
        /// is refused.
        /// </summary>
        private void buttonSource_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// The setter refreshes the display and rebuilds the watcher from the new settings. The
        /// watcher is disabled first and enabled again only when the file checker is on. It then
        /// watches LastWrite instead of the FileName filter set in the designer, with the source
        /// root, mask and subfolder option. An invalid root makes setting Path throw to the caller.
        /// </summary>
        public C_ProcessSettings ProcessSettings
        {
            get
            {
                return _processSettings;
            }
            set
            {
                _processSettings = value;
                ShowData();
                labelTarget.Text = _processSettings.Title;
                this.fileSystemWatcher.EnableRaisingEvents = false;
                if (_processSettings.SourceSettings.EnableFileChecker)
                {
                    fileSystemWatcher.IncludeSubdirectories = _processSettings.SourceSettings.IncludeSubdirectories;
                    fileSystemWatcher.NotifyFilter = NotifyFilters.LastWrite;
                    fileSystemWatcher.Path = _processSettings.SourceSettings.RootUri;
                    fileSystemWatcher.Filter = _processSettings.SourceSettings.FileMask;
                    fileSystemWatcher.EnableRaisingEvents = false;
                    Application.DoEvents();
                    fileSystemWatcher.EnableRaisingEvents = _processSettings.SourceSettings.EnableFileChecker;
                }
            }
        }

        /// <summary>
        /// Opens the settings on the tab used last time. Confirmed settings go through the
        /// ProcessSettings setter, so the labels and watcher update.
        /// </summary>
        private void buttonDetailSet_Click(object sender, EventArgs e)
        {
            FormSettings formSettings = new FormSettings(this);

            formSettings.c_TabControlSettings.SelectedIndex = _lastOpenTabPage;
            if (formSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessSettings = formSettings.ProcessSettings;
            }
            _lastOpenTabPage = formSettings.c_TabControlSettings.SelectedIndex;
        }


        /// <summary>
        /// Shows the title and picks the caption icon by target type from imageListTarget: 0
        /// folder, 1 FTP, 2 e-mail, 3 clipboard, 4 Facebook. ImageList and Printer keep whatever
        /// icon was set before.
        /// </summary>
        private void ShowData()
        {
            // Concatenating with "" turns a null title into empty text.
            this.labelTarget.Text = "" + _processSettings.Title;
            this.labelTarget.Visible = true;
            switch (_processSettings.TargetSettings.TargetType)
            {
                case C_TargetSettings.TargetTypeEnum.Folder:
                    this.labelTargetCaption.ImageIndex = 0;
                    this.labelTarget.Visible = true;
                    break;
                case C_TargetSettings.TargetTypeEnum.Ftp:
                    this.labelTargetCaption.ImageIndex = 1;
                    this.labelTarget.Visible = true;
                    break;
                case C_TargetSettings.TargetTypeEnum.Clipboard:
                    this.labelTargetCaption.ImageIndex = 3;
                    break;
                case C_TargetSettings.TargetTypeEnum.Email:
                    this.labelTargetCaption.ImageIndex = 2;
                    break;
                case C_TargetSettings.TargetTypeEnum.Facebook:
                    this.labelTargetCaption.ImageIndex = 4;
                    break;
                case C_TargetSettings.TargetTypeEnum.ImageList:
                    break;
                case C_TargetSettings.TargetTypeEnum.Printer:
                    break;
                default:
                    this.labelTargetCaption.ImageIndex = 0;
                    this.labelTarget.Visible = true;
                    break;
            }
        }

        public string FileNameSettings
        {
            get
            {
                return CreateFileNameSettings(this.Index);
            }

        }
        /// <summary>
        /// Index 2 gives ResizeSettings_2.XML. The name depends only on position, so DeleteItem has
        /// to re-save the panels after a removal.
        /// </summary>
        private string CreateFileNameSettings(int index)
        {
            return "ResizeSettings_" + index.ToString() + ".XML";
        }
        /// <summary>
        /// Serializes the settings to XML in DataPath, creating the folder when needed. Errors are
        /// shown, not thrown.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                string settings = _processSettings.ToXml();
                if (!Directory.Exists(_processSettings.DataPath))
                {
                    Directory.CreateDirectory(_processSettings.DataPath);
                }
                File.WriteAllText(Path.Combine(_processSettings.DataPath, this.FileNameSettings), settings);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }
        /// <summary>
        /// Reads the file for the current Index from the DataPath of the settings now held.
        /// Assigning through the setter refreshes the display and the watcher. A missing or invalid
        /// file is shown as an error, and the settings stay as they were.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                string settings = File.ReadAllText(Path.Combine(_processSettings.DataPath, this.FileNameSettings));
                C_ProcessSettings processSettings = C_Serialization.Deserialize(settings, typeof(C_ProcessSettings)) as C_ProcessSettings;
                this.ProcessSettings = processSettings;
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        private void contextMenuStripMain_Opening(object sender, CancelEventArgs e)
        {

        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            DeleteItem();


        }

        /// <summary>
        /// Removes this panel only when its parent holds more than one control, so the last panel
        /// stays. The remaining panels then move down one position and save under their new file
        /// names. The file for the old last position, now equal to the new count, is deleted. With
        /// panels 0, 1, 2 and panel 1 removed, the others save as 0 and 1, and ResizeSettings_2.XML
        /// is deleted.
        /// </summary>
        private void DeleteItem()
        {
            try
            {
                // The parent is kept in a local because this.Parent is null after the panel has
                // been removed.
                Control parent = this.Parent;
                if (this.Parent != null && this.Parent.Controls.Count > 1)
                {
                    if (MessageBox.Show(PhotoResizer.Properties.Resources.RemoveSetting,
                        PhotoResizer.Properties.Resources.RemoveSettingTitle,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Parent.Controls.Remove(this);
                        for (int i = 0; i < parent.Controls.Count; i++)
                        {
                            Control control = parent.Controls[i];

                            if (!control.IsDisposed)
                            {
                                C_ResizePanel panel = control as C_ResizePanel;
                                if (panel != null)
                                {
                                    panel.SaveSettings();
                                }
                            }
                        }
                        File.Delete(Path.Combine(this._processSettings.DataPath, CreateFileNameSettings(parent.Controls.Count)));
                        // The removed panel stops watching its folder and is released.
                        this.fileSystemWatcher.Dispose();
                        this.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        private void fileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // Created and Changed both go through AddFile. The designer sets SynchronizingObject
            // to this panel, so these events arrive on the UI thread.
            AddFile(e);
        }

        /// <summary>
        /// Polls until the worker is idle, then moves the whole queue into the file list and starts
        /// one run with it. Disabling the timer first stops further ticks until something enables
        /// it again.
        /// </summary>
        private void timerFileQueue_Tick(object sender, EventArgs e)
        {

            if (!backgroundWorkerImage.IsBusy)
            {
                timerFileQueue.Enabled = false;
                _fileList.Clear();
                _fileList.AddRange(_fileQueue.ToArray());
                _fileQueue.Clear();
                Run();
            }

        }

        /// <summary>
        /// Saves the clipboard image as a BMP in &lt;temp&gt;\&lt;company&gt;\&lt;product&gt;,
        /// named Clipboard_ plus a timestamp to the second. The path is queued rather than run
        /// directly, so a paste during a run waits its turn. A second paste in the same second
        /// reuses the name, and the earlier file is deleted first.
        /// </summary>
        private void buttonPaste_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsImage())
            {
                try
                {
                    Image image = Clipboard.GetImage();
                    string fileName;
                    string uniqueName = DateTime.Now.ToString("yyMMdd_HHmmss");
                    fileName = Path.Combine(System.IO.Path.GetTempPath(), Application.CompanyName, Application.ProductName, "Clipboard_" + uniqueName + ".BMP");
                    try
                    {
                        if (System.IO.Directory.Exists(fileName))
                        {
                            Directory.Delete(fileName);
                        }
                    }
                    catch { }
                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.File.Delete(fileName);
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    image.Save(fileName);
                    _fileQueue.Enqueue(fileName);
                    timerFileQueue.Enabled = true;
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex, true);
                }
            }
        }

        /// <summary>
        /// Stops the worker before its next file and cancels any pending asynchronous Facebook
        /// call.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerImage.IsBusy)
            {
                backgroundWorkerImage.CancelAsync();
            }
            if (_fb != null)
            {
                _fb.CancelAsync();
            }
        }

        private void buttonDestination_Click(object sender, EventArgs e)
        {
            // Opens the settings directly on the target tab. Unlike buttonDetailSet_Click, this
            // does not change the remembered tab.
            FormSettings formSettings = new FormSettings(this);

            formSettings.c_TabControlSettings.SelectedTab = formSettings.tabPageTarget;
            if (formSettings.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ProcessSettings = formSettings.ProcessSettings;
            }

        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        /// Shows the login dialog only when there is none yet or the last login was not a success;
        /// otherwise the earlier result is reused. Failures are swallowed here, and FacebookAction
        /// shows its own errors.
        /// </summary>
        private void SendPhotoToFacebook(C_ProcessData processData, string filePath)
        {
            try
            {
                _fbException = null;

                if ((fbLoginDlg == null) | ((fbLoginDlg != null) && (fbLoginDlg.FacebookOAuthResult != null) && (!fbLoginDlg.FacebookOAuthResult.IsSuccess)))
                {
                    fbLoginDlg = new fb_csharp_sdk_winforms.FacebookLoginDialog(AppId, ExtendedPermissions);
                    fbLoginDlg.ShowDialog();
                }
                try
                {
                    FacebookAction(fbLoginDlg.FacebookOAuthResult, processData, filePath);
                }
                catch
                {

                }
            }
            catch
            {

            }
        }

        private void FacebookAction(FacebookOAuthResult facebookOAuthResult, C_ProcessData processData,  string filePath)
        {
            try
            {
                // A null result means the dialog closed without a login. The run is cancelled and
                // the dialog is dropped, so the next attempt shows the login again.
                if (facebookOAuthResult == null)
                {
                    Cancel = true;
                    this.fbLoginDlg = null;
                    MessageBox.Show(Resources.FbTransferCanceled);
                    return;
                }
                if (facebookOAuthResult.IsSuccess)
                {
                    // A new client per file with the access token. The album list fetched next
                    // feeds the album dialog.
                    _fb = new FacebookClient(facebookOAuthResult.AccessToken);
                    dynamic result = _fb.Get("/me/albums");
                    string postMode = "photos";
                    // DefaultAlbum uses the configured name. AskForAlbum shows the dialog once per
                    // run and cancels the run if it is dismissed. AppDefault keeps the current
                    // name. AddToFeed and any other mode post to the feed without an album.
                    switch (processData.ProcessSettings.TargetSettings.FacebookMode)
                    {
                        case C_TargetSettings.FacebookModeEnum.DefaultAlbum:
                            albumName = processData.ProcessSettings.TargetSettings.FacebookAlbumName;

                            break;
                        case C_TargetSettings.FacebookModeEnum.AskForAlbum:

                            if (_showFacebookDialog)
                            {
                                FormFacebookAlbum albumForm = new FormFacebookAlbum();
                                albumForm.Albums = result;
                                albumForm.textBoxAlbumName.Text = processData.ProcessSettings.TargetSettings.FacebookAlbumName;
                                if (albumForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    albumName = albumForm.AlbumName;
                                    this.albumId = albumForm.AlbumId;
                                    this.message = albumForm.textBoxMessage.Text;
                                }
                                else
                                {
                                    this.Cancel = true;
                                    return;
                                }

                                _showFacebookDialog = false;
                            }
                            break;
                        case C_TargetSettings.FacebookModeEnum.AppDefault:

                            break;
                        case C_TargetSettings.FacebookModeEnum.AddToFeed: 
                        default:
                            albumName = null;
                            postMode = "feed";

                            break;
                        
                    }
                    // An empty name falls back to "me", which means no album is created.
                    if (String.IsNullOrEmpty(albumName))
                    {
                        albumName = "me";
                    }

                    // An album is created only for the first file of the run, when none was chosen
                    // and the name is not "me". Its id then serves every later file.
                    if ((this._fbFilesIndex == 0) && (this.albumId == null) && (this.albumName.ToLower() != "me"))
                    {
                        dynamic res = CreateAlbum(_fb, this.albumName, this.message);
                        this.albumId = res["id"].ToString();
                    }
                    FacebookMediaObject mediaObject = new FacebookMediaObject();
                    try
                    {
                        // The content type is built from the format's text, so a null format
                        // throws here; the error is ignored and the type stays unset.
                        mediaObject.ContentType = "image/" + processData.TransformFileParameters.TargetImageFormat.ToString();
                    }
                    catch { }
                    mediaObject.FileName = System.IO.Path.GetFileName(filePath);
                    mediaObject.SetValue(File.ReadAllBytes(filePath));

                    // The handlers go on the client created for this file, so each one is attached
                    // once per client.
                    _fb.UploadProgressChanged += new EventHandler<FacebookUploadProgressChangedEventArgs>(fb_UploadProgressChanged);
                    _fb.PostCompleted +=new EventHandler<FacebookApiEventArgs>(fb_PostCompleted);
                    string photoMessage = null;
                    string comment = null;
                    if (processData.ProcessSettings.TargetSettings.FacebookAddComment)
                    {
                        try
                        {
                            FormFacebookPhoto photoForm = new FormFacebookPhoto();
                            // The comment field starts with the file name without extension, or
                            // with the text saved earlier for the same lower-cased path.
                            photoForm.textBoxMessage.Text = System.IO.Path.GetFileNameWithoutExtension(filePath);
                            photoForm.pictureBoxPreview.ImageLocation = filePath;
                            try
                            {
                                string key = filePath.ToLower();
                                if (_facebookFileDescription.ContainsKey(key))
                                {
                                    photoForm.textBoxMessage.Text = _facebookFileDescription[key];
                                }
                            }
                            catch { }

                            if (photoForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {

                                try
                                {
                                    // The preview image is disposed so the file is no longer held
                                    // open, and it can be deleted after the upload.
                                    photoForm.pictureBoxPreview.Image.Dispose();
                                    photoForm.pictureBoxPreview.Image = null;

                                }
                                catch { }
                                photoMessage = photoForm.textBoxMessage.Text;
                                comment = photoForm.textBoxMessage.Text;
                                try
                                {
                                    // A path already stored gets the new text.
                                    _facebookFileDescription[filePath.ToLower()] = comment;
                                    // SortedList keeps its keys in order, so RemoveAt(0) drops the
                                    // path that sorts first, not the oldest entry. This continues
                                    // until 200 entries remain.
                                    while (_facebookFileDescription.Count > 200)
                                    {
                                        _facebookFileDescription.RemoveAt(0);
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // The upload arguments hold the optional name text and the media object under
                    // "source".
                    Dictionary<string, object> photos = new Dictionary<string, object>();
                    if (photoMessage != null)
                    {
                        photos.Add("name", photoMessage);

                    }
                    photos.Add("source", mediaObject);

                    // The endpoint is me/photos or me/feed, or <albumId>/photos once an album has
                    // been chosen or created.
                    string postModeResult = "me/" + postMode;
                    if (this.albumId != null)
                    {
                        postModeResult = this.albumId + "/photos";
                    }
                    _fbSendingFile = true;
                    _fb.PostAsync(postModeResult, photos);
                    // Pumps messages until fb_PostCompleted clears the flag. This keeps the UI and
                    // the upload progress events running while the call returns only after the
                    // post has finished.
                    while (_fbSendingFile)
                    {
                        Application.DoEvents();
                    }
                }
                else
                {
                    this.Cancel = true;
                    MessageBox.Show(facebookOAuthResult.ErrorDescription);
                }
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        private void fb_UploadProgressChanged(object sender, FacebookUploadProgressChangedEventArgs e)
        {
            try
            {
                // The current file's percentage is added to its offset: with the second file
                // (index 1) at 40%, the bar shows 140 of 300.
                int value = ((_fbFilesIndex) * 100) + e.ProgressPercentage;
                SetScrollBarPos(value);

            }
            catch { }
        }
        private void fb_PostCompleted(object sender, FacebookApiEventArgs e)
        {
            try
            {
                // The bar is set to its maximum when a post completes. A cancelled post sets
                // Cancel, so the loop in RunWorkerCompleted skips the remaining files. An error is
                // stored in _fbException.
                SetScrollBarPos(_fbFilesMax * 100);
                if (e.Cancelled)
                {
                    Cancel = true;
                    C_Exception.ShowException(new Exception(Properties.Resources.FbTransferCanceled), true);

                }
                else
                if (e.Error != null)
                {
                    this._fbException = e.Error;
                }
            }
            finally
            {
                // Cleared in finally so the wait loop in FacebookAction ends even when the
                // handling above throws.
                this._fbSendingFile = false;
            }
        }

        private delegate void newMessage(int value);
        private delegate void newBooleanMessage(bool value);
        /// <summary>
        /// Marshals to the UI thread through Invoke when called from another thread. A value
        /// outside 0 to Maximum makes the ProgressBar throw, and the callers catch that.
        /// </summary>
        private void SetScrollBarPos(int value)
        {
            if (this.progressBar.InvokeRequired)
            {
                newMessage d = new newMessage(SetScrollBarPos);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar.Value = value;
            }
        }

        private void SetEndProcess(bool value)
        {
            if (this.buttonCancel.InvokeRequired)
            {
                newBooleanMessage d = new newBooleanMessage(SetEndProcess);
                this.Invoke(d, new object[] { !value });
            }
            else
            {
                this.buttonCancel.Visible = !value;
            }
            if (this.buttonDetailSet.InvokeRequired)
            {
                newBooleanMessage d = new newBooleanMessage(SetEndProcess);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.buttonDetailSet.Visible = value;
            }

        }

        /// <summary>
        /// Create new album
        /// </summary>
        public JsonObject CreateAlbum(FacebookClient facebookClient, string allbumName, string message = null)
        {
            // Posts to /me/albums with the name and, when given, the message. FacebookAction reads
            // the new album's "id" from the returned object.
            Dictionary<string, object> albumArgs = new Dictionary<string, object>();
            if (message != null)
            {
                albumArgs.Add("message", message);
            }
            albumArgs.Add("name", allbumName);

            var albumResult = facebookClient.Post("/me/albums", albumArgs) as JsonObject;
            return albumResult;
        }

        private void C_ResizePanel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the minimum height at the three parts plus 10 px. The minimum width stays
            // unchanged.
            this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, flowLayoutPanelDetails.Height + this.flowLayoutPanelButtons.Height + panelProgressBar.Height + 10);

        }

        private void fileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            AddFile(e);
        }

        /// <summary>
        /// Queues only paths that exist as files, so events for folders and deleted files are
        /// ignored, and a path already waiting is not added twice. Restarting the timer on every
        /// event delays the run until the events have stopped for one interval. Errors are ignored.
        /// </summary>
        private void AddFile(FileSystemEventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(e.FullPath))
                {
                    if (!_fileQueue.Contains(e.FullPath))
                    {
                        _fileQueue.Enqueue(e.FullPath);
                    }
                    timerFileQueue.Enabled = false;
                    timerFileQueue.Enabled = true;
                }
            }
            catch { }
        }

    }
}
