namespace PhotoResizer
{
    partial class FormPreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPreview));
            this.panelRight = new System.Windows.Forms.Panel();
            this.labelWait = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.buttonRevert = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxThumbnail = new System.Windows.Forms.ComboBox();
            this.textBoxFileMask = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.buttonSource = new System.Windows.Forms.Button();
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageListPreview = new System.Windows.Forms.ImageList(this.components);
            this.timerEdit = new System.Windows.Forms.Timer(this.components);
            this.folderBrowseDialogSource = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorkerPreview = new System.ComponentModel.BackgroundWorker();
            this.listViewPreview = new C_ListViewNoFlick(this.components);
            this.panelRight.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.labelWait);
            this.panelRight.Controls.Add(this.button2);
            this.panelRight.Controls.Add(this.button1);
            this.panelRight.Controls.Add(this.buttonRevert);
            this.panelRight.Controls.Add(this.label3);
            this.panelRight.Controls.Add(this.comboBoxThumbnail);
            this.panelRight.Controls.Add(this.textBoxFileMask);
            this.panelRight.Controls.Add(this.label2);
            this.panelRight.Controls.Add(this.buttonCancel);
            this.panelRight.Controls.Add(this.buttonStart);
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // labelWait
            // 
            resources.ApplyResources(this.labelWait, "labelWait");
            this.labelWait.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.labelWait.Name = "labelWait";
            this.toolTip1.SetToolTip(this.labelWait, resources.GetString("labelWait.ToolTip"));
            // 
            // button2
            // 
            this.button2.AllowDrop = true;
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.AllowDrop = true;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonRevert
            // 
            this.buttonRevert.AllowDrop = true;
            this.buttonRevert.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.buttonRevert, "buttonRevert");
            this.buttonRevert.Name = "buttonRevert";
            this.buttonRevert.UseVisualStyleBackColor = true;
            this.buttonRevert.Click += new System.EventHandler(this.buttonRevert_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxThumbnail
            // 
            this.comboBoxThumbnail.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxThumbnail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxThumbnail, "comboBoxThumbnail");
            this.comboBoxThumbnail.FormattingEnabled = true;
            this.comboBoxThumbnail.Items.AddRange(new object[] {
            resources.GetString("comboBoxThumbnail.Items"),
            resources.GetString("comboBoxThumbnail.Items1"),
            resources.GetString("comboBoxThumbnail.Items2"),
            resources.GetString("comboBoxThumbnail.Items3")});
            this.comboBoxThumbnail.Name = "comboBoxThumbnail";
            this.comboBoxThumbnail.SelectedIndexChanged += new System.EventHandler(this.comboBoxThumbnail_SelectedIndexChanged);
            // 
            // textBoxFileMask
            // 
            resources.ApplyResources(this.textBoxFileMask, "textBoxFileMask");
            this.textBoxFileMask.Name = "textBoxFileMask";
            this.textBoxFileMask.TextChanged += new System.EventHandler(this.textBoxFileMask_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AllowDrop = true;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.AllowDrop = true;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.BackColor = System.Drawing.Color.DarkGreen;
            this.buttonStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonStart.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonStart.ForeColor = System.Drawing.Color.White;
            this.buttonStart.Image = global::PhotoResizer.Properties.Resources._112_Tick_Green_32x32_72;
            this.buttonStart.Name = "buttonStart";
            this.toolTip1.SetToolTip(this.buttonStart, resources.GetString("buttonStart.ToolTip"));
            this.buttonStart.UseVisualStyleBackColor = false;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonSource);
            this.panelTop.Controls.Add(this.textBoxSource);
            this.panelTop.Controls.Add(this.label1);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // buttonSource
            // 
            this.buttonSource.AllowDrop = true;
            resources.ApplyResources(this.buttonSource, "buttonSource");
            this.buttonSource.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonSource.Image = global::PhotoResizer.Properties.Resources.openfolderHS1;
            this.buttonSource.Name = "buttonSource";
            this.toolTip1.SetToolTip(this.buttonSource, resources.GetString("buttonSource.ToolTip"));
            this.buttonSource.UseVisualStyleBackColor = true;
            this.buttonSource.Click += new System.EventHandler(this.buttonSource_Click);
            // 
            // textBoxSource
            // 
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            this.textBoxSource.TextChanged += new System.EventHandler(this.textBoxSource_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // imageListPreview
            // 
            this.imageListPreview.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPreview.ImageStream")));
            this.imageListPreview.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPreview.Images.SetKeyName(0, "1446_envelope_stamp_clsd.ico");
            this.imageListPreview.Images.SetKeyName(1, "Desert.jpg");
            this.imageListPreview.Images.SetKeyName(2, "Hydrangeas.jpg");
            this.imageListPreview.Images.SetKeyName(3, "Chrysanthemum.jpg");
            // 
            // timerEdit
            // 
            this.timerEdit.Interval = 3000;
            this.timerEdit.Tick += new System.EventHandler(this.timerEdit_Tick);
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // backgroundWorkerPreview
            // 
            this.backgroundWorkerPreview.WorkerReportsProgress = true;
            this.backgroundWorkerPreview.WorkerSupportsCancellation = true;
            this.backgroundWorkerPreview.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPreview_DoWork);
            this.backgroundWorkerPreview.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerPreview_ProgressChanged);
            this.backgroundWorkerPreview.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPreview_RunWorkerCompleted);
            // 
            // listViewPreview
            // 
            this.listViewPreview.CheckBoxes = true;
            resources.ApplyResources(this.listViewPreview, "listViewPreview");
            this.listViewPreview.LargeImageList = this.imageListPreview;
            this.listViewPreview.Name = "listViewPreview";
            this.listViewPreview.SmallImageList = this.imageListPreview;
            this.listViewPreview.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewPreview.UseCompatibleStateImageBehavior = false;
            this.listViewPreview.UseWaitCursor = true;
            // 
            // FormPreview
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewPreview);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelTop);
            this.Name = "FormPreview";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPreview_FormClosing);
            this.Load += new System.EventHandler(this.FormPreview_Load);
            this.Shown += new System.EventHandler(this.FormPreview_Shown);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonSource;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonCancel;
        public System.Windows.Forms.TextBox textBoxSource;
        public System.Windows.Forms.TextBox textBoxFileMask;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ImageList imageListPreview;
        private System.Windows.Forms.Timer timerEdit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowseDialogSource;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxThumbnail;
        public C_ListViewNoFlick listViewPreview;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button buttonRevert;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label labelWait;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPreview;
    }
}
