namespace PhotoResizer
{
    partial class C_ResizePanel
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C_ResizePanel));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSource = new System.Windows.Forms.Button();
            this.imageListSetting = new System.Windows.Forms.ImageList(this.components);
            this.buttonPaste = new System.Windows.Forms.Button();
            this.buttonDestination = new System.Windows.Forms.Button();
            this.buttonDetailSet = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanelDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTargetCaption = new System.Windows.Forms.Label();
            this.imageListTarget = new System.Windows.Forms.ImageList(this.components);
            this.labelTarget = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelProgressBar = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.backgroundWorkerImage = new System.ComponentModel.BackgroundWorker();
            this.openFileDialogSource = new System.Windows.Forms.OpenFileDialog();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.timerFileQueue = new System.Windows.Forms.Timer(this.components);
            this.flowLayoutPanelButtons.SuspendLayout();
            this.flowLayoutPanelDetails.SuspendLayout();
            this.contextMenuStripMain.SuspendLayout();
            this.panelProgressBar.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // flowLayoutPanelButtons
            // 
            resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
            this.flowLayoutPanelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.flowLayoutPanelButtons.Controls.Add(this.buttonSource);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonPaste);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonDestination);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonDetailSet);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.toolTip1.SetToolTip(this.flowLayoutPanelButtons, resources.GetString("flowLayoutPanelButtons.ToolTip"));
            this.flowLayoutPanelButtons.SizeChanged += new System.EventHandler(this.flowLayoutPanelButtons_SizeChanged);
            // 
            // buttonSource
            // 
            resources.ApplyResources(this.buttonSource, "buttonSource");
            this.buttonSource.AllowDrop = true;
            this.buttonSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(255)))), ((int)(((byte)(233)))));
            this.buttonSource.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.buttonSource.ImageList = this.imageListSetting;
            this.buttonSource.Name = "buttonSource";
            this.toolTip1.SetToolTip(this.buttonSource, resources.GetString("buttonSource.ToolTip"));
            this.buttonSource.UseVisualStyleBackColor = false;
            this.buttonSource.Click += new System.EventHandler(this.buttonSource_Click);
            this.buttonSource.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragDrop);
            this.buttonSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragEnter);
            // 
            // imageListSetting
            // 
            this.imageListSetting.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSetting.ImageStream")));
            this.imageListSetting.TransparentColor = System.Drawing.SystemColors.Control;
            this.imageListSetting.Images.SetKeyName(0, "settings_32.png");
            this.imageListSetting.Images.SetKeyName(1, "Folder.png");
            this.imageListSetting.Images.SetKeyName(2, "clipboard.png");
            this.imageListSetting.Images.SetKeyName(3, "Network_ConnectTo.png");
            this.imageListSetting.Images.SetKeyName(4, "112_RightArrowLong_Green_32x32_72.png");
            this.imageListSetting.Images.SetKeyName(5, "112_RightArrowLong_Green_32x42_72.png");
            this.imageListSetting.Images.SetKeyName(6, "delete.png");
            this.imageListSetting.Images.SetKeyName(7, "Network_ConnectTo.png");
            // 
            // buttonPaste
            // 
            resources.ApplyResources(this.buttonPaste, "buttonPaste");
            this.buttonPaste.AllowDrop = true;
            this.buttonPaste.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(255)))), ((int)(((byte)(233)))));
            this.buttonPaste.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.buttonPaste.ImageList = this.imageListSetting;
            this.buttonPaste.Name = "buttonPaste";
            this.toolTip1.SetToolTip(this.buttonPaste, resources.GetString("buttonPaste.ToolTip"));
            this.buttonPaste.UseVisualStyleBackColor = false;
            this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
            this.buttonPaste.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragDrop);
            this.buttonPaste.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragEnter);
            // 
            // buttonDestination
            // 
            resources.ApplyResources(this.buttonDestination, "buttonDestination");
            this.buttonDestination.AllowDrop = true;
            this.buttonDestination.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(223)))), ((int)(((byte)(170)))));
            this.buttonDestination.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.buttonDestination.ImageList = this.imageListSetting;
            this.buttonDestination.Name = "buttonDestination";
            this.toolTip1.SetToolTip(this.buttonDestination, resources.GetString("buttonDestination.ToolTip"));
            this.buttonDestination.UseVisualStyleBackColor = false;
            this.buttonDestination.Click += new System.EventHandler(this.buttonDestination_Click);
            this.buttonDestination.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragDrop);
            this.buttonDestination.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragEnter);
            // 
            // buttonDetailSet
            // 
            resources.ApplyResources(this.buttonDetailSet, "buttonDetailSet");
            this.buttonDetailSet.AllowDrop = true;
            this.buttonDetailSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.buttonDetailSet.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.buttonDetailSet.ImageList = this.imageListSetting;
            this.buttonDetailSet.Name = "buttonDetailSet";
            this.toolTip1.SetToolTip(this.buttonDetailSet, resources.GetString("buttonDetailSet.ToolTip"));
            this.buttonDetailSet.UseVisualStyleBackColor = false;
            this.buttonDetailSet.Click += new System.EventHandler(this.buttonDetailSet_Click);
            this.buttonDetailSet.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragDrop);
            this.buttonDetailSet.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragEnter);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.AllowDrop = true;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.buttonCancel.ImageList = this.imageListSetting;
            this.buttonCancel.Name = "buttonCancel";
            this.toolTip1.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // flowLayoutPanelDetails
            // 
            resources.ApplyResources(this.flowLayoutPanelDetails, "flowLayoutPanelDetails");
            this.flowLayoutPanelDetails.AllowDrop = true;
            this.flowLayoutPanelDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.flowLayoutPanelDetails.Controls.Add(this.labelTargetCaption);
            this.flowLayoutPanelDetails.Controls.Add(this.labelTarget);
            this.flowLayoutPanelDetails.Name = "flowLayoutPanelDetails";
            this.toolTip1.SetToolTip(this.flowLayoutPanelDetails, resources.GetString("flowLayoutPanelDetails.ToolTip"));
            this.flowLayoutPanelDetails.DragDrop += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragDrop);
            this.flowLayoutPanelDetails.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonSource_DragEnter);
            // 
            // labelTargetCaption
            // 
            resources.ApplyResources(this.labelTargetCaption, "labelTargetCaption");
            this.labelTargetCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTargetCaption.ImageList = this.imageListTarget;
            this.labelTargetCaption.Name = "labelTargetCaption";
            this.toolTip1.SetToolTip(this.labelTargetCaption, resources.GetString("labelTargetCaption.ToolTip"));
            // 
            // imageListTarget
            // 
            this.imageListTarget.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTarget.ImageStream")));
            this.imageListTarget.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTarget.Images.SetKeyName(0, "Folder.ico");
            this.imageListTarget.Images.SetKeyName(1, "Network_Folder.ico");
            this.imageListTarget.Images.SetKeyName(2, "1446_envelope_stamp_clsd.ico");
            this.imageListTarget.Images.SetKeyName(3, "clipboard.png");
            this.imageListTarget.Images.SetKeyName(4, "f_logo.png");
            this.imageListTarget.Images.SetKeyName(5, "");
            // 
            // labelTarget
            // 
            resources.ApplyResources(this.labelTarget, "labelTarget");
            this.labelTarget.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTarget.Name = "labelTarget";
            this.toolTip1.SetToolTip(this.labelTarget, resources.GetString("labelTarget.ToolTip"));
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.toolTip1.SetToolTip(this.progressBar, resources.GetString("progressBar.ToolTip"));
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.FlatAppearance.BorderSize = 0;
            this.buttonRemove.Image = global::PhotoResizer.Properties.Resources._305_Close_16x16_72;
            this.buttonRemove.Name = "buttonRemove";
            this.toolTip1.SetToolTip(this.buttonRemove, resources.GetString("buttonRemove.ToolTip"));
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // contextMenuStripMain
            // 
            resources.ApplyResources(this.contextMenuStripMain, "contextMenuStripMain");
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete});
            this.contextMenuStripMain.Name = "contextMenuStripMain";
            this.toolTip1.SetToolTip(this.contextMenuStripMain, resources.GetString("contextMenuStripMain.ToolTip"));
            this.contextMenuStripMain.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMain_Opening);
            // 
            // toolStripMenuItemDelete
            // 
            resources.ApplyResources(this.toolStripMenuItemDelete, "toolStripMenuItemDelete");
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // panelProgressBar
            // 
            resources.ApplyResources(this.panelProgressBar, "panelProgressBar");
            this.panelProgressBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.panelProgressBar.Controls.Add(this.progressBar);
            this.panelProgressBar.Name = "panelProgressBar";
            this.toolTip1.SetToolTip(this.panelProgressBar, resources.GetString("panelProgressBar.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.buttonRemove);
            this.panel1.Controls.Add(this.flowLayoutPanelDetails);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // backgroundWorkerImage
            // 
            this.backgroundWorkerImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerImage_DoWork);
            this.backgroundWorkerImage.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerImage_ProgressChanged);
            this.backgroundWorkerImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerImage_RunWorkerCompleted);
            // 
            // openFileDialogSource
            // 
            this.openFileDialogSource.FileName = "*.*";
            resources.ApplyResources(this.openFileDialogSource, "openFileDialogSource");
            this.openFileDialogSource.Multiselect = true;
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.FileName;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Created);
            // 
            // timerFileQueue
            // 
            this.timerFileQueue.Tick += new System.EventHandler(this.timerFileQueue_Tick);
            // 
            // C_ResizePanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(227)))), ((int)(((byte)(254)))));
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ContextMenuStrip = this.contextMenuStripMain;
            this.Controls.Add(this.panelProgressBar);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(94, 110);
            this.Name = "C_ResizePanel";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.SizeChanged += new System.EventHandler(this.C_ResizePanel_SizeChanged);
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelDetails.ResumeLayout(false);
            this.flowLayoutPanelDetails.PerformLayout();
            this.contextMenuStripMain.ResumeLayout(false);
            this.panelProgressBar.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Panel panelProgressBar;
        private System.Windows.Forms.Button buttonRemove;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        public System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.Timer timerFileQueue;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelTargetCaption;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageListSetting;
        private System.Windows.Forms.ImageList imageListTarget;
        private System.Windows.Forms.Button buttonDetailSet;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonPaste;
        private System.Windows.Forms.Button buttonSource;
        private System.Windows.Forms.Button buttonDestination;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDetails;
        private System.ComponentModel.BackgroundWorker backgroundWorkerImage;
        private System.Windows.Forms.OpenFileDialog openFileDialogSource;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMain;
    }
}
