namespace PhotoResizer
{
    partial class FormSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.c_TabControlSettings = new EmaSender.C_NBTabControl(this.components);
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabPageSource = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelSource = new System.Windows.Forms.TableLayoutPanel();
            this.labelSourceRoot = new System.Windows.Forms.Label();
            this.textBoxSourceRoot = new System.Windows.Forms.TextBox();
            this.buttonSourceBrowse = new System.Windows.Forms.Button();
            this.labelFileMask = new System.Windows.Forms.Label();
            this.textBoxFileMask = new System.Windows.Forms.TextBox();
            this.checkBoxIncludeSubdirectories = new System.Windows.Forms.CheckBox();
            this.checkBoxRememberLastFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPreviewWindow = new System.Windows.Forms.CheckBox();
            this.checkBoxAskBeforeStart = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableFileChecker = new System.Windows.Forms.CheckBox();
            this.tabPageTarget = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelTarget = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.labelTargetType = new System.Windows.Forms.Label();
            this.comboBoxTargetType = new System.Windows.Forms.ComboBox();
            this.labelTargetRoot = new System.Windows.Forms.Label();
            this.textBoxTargetRoot = new System.Windows.Forms.TextBox();
            this.buttonTargetBrowse = new System.Windows.Forms.Button();
            this.checkBoxShowTargetFolder = new System.Windows.Forms.CheckBox();
            this.checkBoxOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBoxAskOverwrite = new System.Windows.Forms.CheckBox();
            this.checkBoxKeepExif = new System.Windows.Forms.CheckBox();
            this.checkBoxMoveFile = new System.Windows.Forms.CheckBox();
            this.labelFtpUrl = new System.Windows.Forms.Label();
            this.textBoxFtpUrl = new System.Windows.Forms.TextBox();
            this.buttonFtpTest = new System.Windows.Forms.Button();
            this.labelFtpUser = new System.Windows.Forms.Label();
            this.textBoxFtpUser = new System.Windows.Forms.TextBox();
            this.labelFtpPassword = new System.Windows.Forms.Label();
            this.textBoxFtpPassword = new System.Windows.Forms.TextBox();
            this.labelSmtpHost = new System.Windows.Forms.Label();
            this.textBoxSmtpHost = new System.Windows.Forms.TextBox();
            this.buttonEmailTemplate = new System.Windows.Forms.Button();
            this.labelSmtpPort = new System.Windows.Forms.Label();
            this.numericUpDownSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.checkBoxSmtpSsl = new System.Windows.Forms.CheckBox();
            this.labelSmtpUser = new System.Windows.Forms.Label();
            this.textBoxSmtpUser = new System.Windows.Forms.TextBox();
            this.labelSmtpPassword = new System.Windows.Forms.Label();
            this.textBoxSmtpPassword = new System.Windows.Forms.TextBox();
            this.checkBoxClipboardNotify = new System.Windows.Forms.CheckBox();
            this.labelFacebookMode = new System.Windows.Forms.Label();
            this.comboBoxFacebookMode = new System.Windows.Forms.ComboBox();
            this.labelFacebookAlbumName = new System.Windows.Forms.Label();
            this.textBoxFacebookAlbumName = new System.Windows.Forms.TextBox();
            this.checkBoxFacebookAddComment = new System.Windows.Forms.CheckBox();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelImage = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxResizeEnabled = new System.Windows.Forms.CheckBox();
            this.labelResizeMode = new System.Windows.Forms.Label();
            this.comboBoxResizeMode = new System.Windows.Forms.ComboBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.labelHeight = new System.Windows.Forms.Label();
            this.numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.labelPercent = new System.Windows.Forms.Label();
            this.numericUpDownPercent = new System.Windows.Forms.NumericUpDown();
            this.checkBoxResizeSmallerImages = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoSwitchSides = new System.Windows.Forms.CheckBox();
            this.labelInterpolation = new System.Windows.Forms.Label();
            this.comboBoxInterpolation = new System.Windows.Forms.ComboBox();
            this.checkBoxRotateEnabled = new System.Windows.Forms.CheckBox();
            this.labelRotate = new System.Windows.Forms.Label();
            this.comboBoxRotate = new System.Windows.Forms.ComboBox();
            this.checkBoxFlipHorizontally = new System.Windows.Forms.CheckBox();
            this.checkBoxFlipVertically = new System.Windows.Forms.CheckBox();
            this.tabPageWatermark = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelWatermark = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxWatermarkEnabled = new System.Windows.Forms.CheckBox();
            this.listBoxWatermarks = new System.Windows.Forms.ListBox();
            this.buttonWatermarkAdd = new System.Windows.Forms.Button();
            this.buttonWatermarkRemove = new System.Windows.Forms.Button();
            this.checkBoxWatermarkItemEnabled = new System.Windows.Forms.CheckBox();
            this.labelWatermarkText = new System.Windows.Forms.Label();
            this.textBoxWatermarkText = new System.Windows.Forms.TextBox();
            this.labelWatermarkPosition = new System.Windows.Forms.Label();
            this.comboBoxWatermarkPosition = new System.Windows.Forms.ComboBox();
            this.labelWatermarkFont = new System.Windows.Forms.Label();
            this.buttonWatermarkFont = new System.Windows.Forms.Button();
            this.buttonWatermarkColor = new System.Windows.Forms.Button();
            this.labelWatermarkSize = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkSize = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWatermarkSizeUnit = new System.Windows.Forms.ComboBox();
            this.labelWatermarkOffsetX = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkOffsetX = new System.Windows.Forms.NumericUpDown();
            this.comboBoxWatermarkOffsetUnit = new System.Windows.Forms.ComboBox();
            this.labelWatermarkOffsetY = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkOffsetY = new System.Windows.Forms.NumericUpDown();
            this.labelWatermarkOpacity = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkOpacity = new System.Windows.Forms.NumericUpDown();
            this.labelWatermarkAngle = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkAngle = new System.Windows.Forms.NumericUpDown();
            this.labelWatermarkShadow = new System.Windows.Forms.Label();
            this.numericUpDownWatermarkShadow = new System.Windows.Forms.NumericUpDown();
            this.tabPageBorder = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelBorder = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxBorderEnabled = new System.Windows.Forms.CheckBox();
            this.c_BorderControlOuter = new ValviTro.C_BorderControl();
            this.c_LineSeparator1 = new PhotoResizer.C_LineSeparator();
            this.c_BorderControlInner = new ValviTro.C_BorderControl();
            this.c_LineSeparator2 = new PhotoResizer.C_LineSeparator();
            this.c_BorderControlShadow = new ValviTro.C_BorderControl();
            this.tabPageRename = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelRename = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxRenameEnabled = new System.Windows.Forms.CheckBox();
            this.labelRenameTemplate = new System.Windows.Forms.Label();
            this.textBoxRenameTemplate = new System.Windows.Forms.TextBox();
            this.labelRenameHelp = new System.Windows.Forms.Label();
            this.labelPrefix = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.labelPostfix = new System.Windows.Forms.Label();
            this.textBoxPostfix = new System.Windows.Forms.TextBox();
            this.labelStartSequence = new System.Windows.Forms.Label();
            this.numericUpDownStartSequence = new System.Windows.Forms.NumericUpDown();
            this.checkBoxColorDepthEnabled = new System.Windows.Forms.CheckBox();
            this.labelColorDepth = new System.Windows.Forms.Label();
            this.comboBoxColorDepth = new System.Windows.Forms.ComboBox();
            this.labelImageFormat = new System.Windows.Forms.Label();
            this.comboBoxImageFormat = new System.Windows.Forms.ComboBox();
            this.c_TabControlSettings.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // c_TabControlSettings
            // 
            this.c_TabControlSettings.Controls.Add(this.tabPageSource);
            this.c_TabControlSettings.Controls.Add(this.tabPageTarget);
            this.c_TabControlSettings.Controls.Add(this.tabPageImage);
            this.c_TabControlSettings.Controls.Add(this.tabPageWatermark);
            this.c_TabControlSettings.Controls.Add(this.tabPageBorder);
            this.c_TabControlSettings.Controls.Add(this.tabPageRename);
            this.c_TabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_TabControlSettings.Name = "c_TabControlSettings";
            this.c_TabControlSettings.SelectedIndex = 0;
            this.c_TabControlSettings.ShowTabCaptions = true;
            // 
            // tabPageSource
            // 
            this.tabPageSource.AutoScroll = true;
            this.tabPageSource.Controls.Add(this.tableLayoutPanelSource);
            this.tabPageSource.Name = "tabPageSource";
            this.tabPageSource.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageSource, "tabPageSource");
            this.tabPageSource.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelSource
            // 
            this.tableLayoutPanelSource.AutoSize = true;
            this.tableLayoutPanelSource.ColumnCount = 3;
            this.tableLayoutPanelSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSource.Controls.Add(this.labelSourceRoot, 0, 0);
            this.tableLayoutPanelSource.Controls.Add(this.textBoxSourceRoot, 1, 0);
            this.tableLayoutPanelSource.Controls.Add(this.buttonSourceBrowse, 2, 0);
            this.tableLayoutPanelSource.Controls.Add(this.labelFileMask, 0, 1);
            this.tableLayoutPanelSource.Controls.Add(this.textBoxFileMask, 1, 1);
            this.tableLayoutPanelSource.Controls.Add(this.checkBoxIncludeSubdirectories, 1, 2);
            this.tableLayoutPanelSource.Controls.Add(this.checkBoxRememberLastFolder, 1, 3);
            this.tableLayoutPanelSource.Controls.Add(this.checkBoxShowPreviewWindow, 1, 4);
            this.tableLayoutPanelSource.Controls.Add(this.checkBoxAskBeforeStart, 1, 5);
            this.tableLayoutPanelSource.Controls.Add(this.checkBoxEnableFileChecker, 1, 6);
            this.tableLayoutPanelSource.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelSource.Name = "tableLayoutPanelSource";
            this.tableLayoutPanelSource.RowCount = 7;
            // 
            // labelSourceRoot
            // 
            this.labelSourceRoot.AutoSize = true;
            this.labelSourceRoot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSourceRoot.Name = "labelSourceRoot";
            resources.ApplyResources(this.labelSourceRoot, "labelSourceRoot");
            // 
            // textBoxSourceRoot
            // 
            this.textBoxSourceRoot.Size = new System.Drawing.Size(280, 21);
            this.textBoxSourceRoot.Name = "textBoxSourceRoot";
            // 
            // buttonSourceBrowse
            // 
            this.buttonSourceBrowse.AutoSize = true;
            this.buttonSourceBrowse.UseVisualStyleBackColor = true;
            this.buttonSourceBrowse.Name = "buttonSourceBrowse";
            resources.ApplyResources(this.buttonSourceBrowse, "buttonSourceBrowse");
            this.buttonSourceBrowse.Click += new System.EventHandler(this.buttonSourceBrowse_Click);
            // 
            // labelFileMask
            // 
            this.labelFileMask.AutoSize = true;
            this.labelFileMask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFileMask.Name = "labelFileMask";
            resources.ApplyResources(this.labelFileMask, "labelFileMask");
            // 
            // textBoxFileMask
            // 
            this.textBoxFileMask.Size = new System.Drawing.Size(280, 21);
            this.textBoxFileMask.Name = "textBoxFileMask";
            // 
            // checkBoxIncludeSubdirectories
            // 
            this.checkBoxIncludeSubdirectories.AutoSize = true;
            this.checkBoxIncludeSubdirectories.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxIncludeSubdirectories.Name = "checkBoxIncludeSubdirectories";
            resources.ApplyResources(this.checkBoxIncludeSubdirectories, "checkBoxIncludeSubdirectories");
            // 
            // checkBoxRememberLastFolder
            // 
            this.checkBoxRememberLastFolder.AutoSize = true;
            this.checkBoxRememberLastFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRememberLastFolder.Name = "checkBoxRememberLastFolder";
            resources.ApplyResources(this.checkBoxRememberLastFolder, "checkBoxRememberLastFolder");
            // 
            // checkBoxShowPreviewWindow
            // 
            this.checkBoxShowPreviewWindow.AutoSize = true;
            this.checkBoxShowPreviewWindow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxShowPreviewWindow.Name = "checkBoxShowPreviewWindow";
            resources.ApplyResources(this.checkBoxShowPreviewWindow, "checkBoxShowPreviewWindow");
            // 
            // checkBoxAskBeforeStart
            // 
            this.checkBoxAskBeforeStart.AutoSize = true;
            this.checkBoxAskBeforeStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAskBeforeStart.Name = "checkBoxAskBeforeStart";
            resources.ApplyResources(this.checkBoxAskBeforeStart, "checkBoxAskBeforeStart");
            // 
            // checkBoxEnableFileChecker
            // 
            this.checkBoxEnableFileChecker.AutoSize = true;
            this.checkBoxEnableFileChecker.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxEnableFileChecker.Name = "checkBoxEnableFileChecker";
            resources.ApplyResources(this.checkBoxEnableFileChecker, "checkBoxEnableFileChecker");
            // 
            // tabPageTarget
            // 
            this.tabPageTarget.AutoScroll = true;
            this.tabPageTarget.Controls.Add(this.tableLayoutPanelTarget);
            this.tabPageTarget.Name = "tabPageTarget";
            this.tabPageTarget.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageTarget, "tabPageTarget");
            this.tabPageTarget.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelTarget
            // 
            this.tableLayoutPanelTarget.AutoSize = true;
            this.tableLayoutPanelTarget.ColumnCount = 3;
            this.tableLayoutPanelTarget.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTarget.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTarget.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelTarget.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanelTarget.Controls.Add(this.labelTargetType, 0, 1);
            this.tableLayoutPanelTarget.Controls.Add(this.comboBoxTargetType, 1, 1);
            this.tableLayoutPanelTarget.Controls.Add(this.labelTargetRoot, 0, 2);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxTargetRoot, 1, 2);
            this.tableLayoutPanelTarget.Controls.Add(this.buttonTargetBrowse, 2, 2);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxShowTargetFolder, 1, 3);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxOverwrite, 1, 4);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxAskOverwrite, 1, 5);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxKeepExif, 1, 6);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxMoveFile, 1, 7);
            this.tableLayoutPanelTarget.Controls.Add(this.labelFtpUrl, 0, 8);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxFtpUrl, 1, 8);
            this.tableLayoutPanelTarget.Controls.Add(this.buttonFtpTest, 2, 8);
            this.tableLayoutPanelTarget.Controls.Add(this.labelFtpUser, 0, 9);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxFtpUser, 1, 9);
            this.tableLayoutPanelTarget.Controls.Add(this.labelFtpPassword, 0, 10);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxFtpPassword, 1, 10);
            this.tableLayoutPanelTarget.Controls.Add(this.labelSmtpHost, 0, 11);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxSmtpHost, 1, 11);
            this.tableLayoutPanelTarget.Controls.Add(this.buttonEmailTemplate, 2, 11);
            this.tableLayoutPanelTarget.Controls.Add(this.labelSmtpPort, 0, 12);
            this.tableLayoutPanelTarget.Controls.Add(this.numericUpDownSmtpPort, 1, 12);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxSmtpSsl, 1, 13);
            this.tableLayoutPanelTarget.Controls.Add(this.labelSmtpUser, 0, 14);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxSmtpUser, 1, 14);
            this.tableLayoutPanelTarget.Controls.Add(this.labelSmtpPassword, 0, 15);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxSmtpPassword, 1, 15);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxClipboardNotify, 1, 16);
            this.tableLayoutPanelTarget.Controls.Add(this.labelFacebookMode, 0, 17);
            this.tableLayoutPanelTarget.Controls.Add(this.comboBoxFacebookMode, 1, 17);
            this.tableLayoutPanelTarget.Controls.Add(this.labelFacebookAlbumName, 0, 18);
            this.tableLayoutPanelTarget.Controls.Add(this.textBoxFacebookAlbumName, 1, 18);
            this.tableLayoutPanelTarget.Controls.Add(this.checkBoxFacebookAddComment, 1, 19);
            this.tableLayoutPanelTarget.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelTarget.Name = "tableLayoutPanelTarget";
            this.tableLayoutPanelTarget.RowCount = 20;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Size = new System.Drawing.Size(280, 21);
            this.textBoxTitle.Name = "textBoxTitle";
            // 
            // labelTargetType
            // 
            this.labelTargetType.AutoSize = true;
            this.labelTargetType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTargetType.Name = "labelTargetType";
            this.labelTargetType.Text = global::PhotoResizer.Properties.Resources.TargetCaption;
            // 
            // comboBoxTargetType
            // 
            this.comboBoxTargetType.Size = new System.Drawing.Size(280, 21);
            this.comboBoxTargetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetType.Name = "comboBoxTargetType";
            this.comboBoxTargetType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetType_SelectedIndexChanged);
            // 
            // labelTargetRoot
            // 
            this.labelTargetRoot.AutoSize = true;
            this.labelTargetRoot.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTargetRoot.Name = "labelTargetRoot";
            resources.ApplyResources(this.labelTargetRoot, "labelTargetRoot");
            // 
            // textBoxTargetRoot
            // 
            this.textBoxTargetRoot.Size = new System.Drawing.Size(280, 21);
            this.textBoxTargetRoot.Name = "textBoxTargetRoot";
            // 
            // buttonTargetBrowse
            // 
            this.buttonTargetBrowse.AutoSize = true;
            this.buttonTargetBrowse.UseVisualStyleBackColor = true;
            this.buttonTargetBrowse.Name = "buttonTargetBrowse";
            resources.ApplyResources(this.buttonTargetBrowse, "buttonTargetBrowse");
            this.buttonTargetBrowse.Click += new System.EventHandler(this.buttonTargetBrowse_Click);
            // 
            // checkBoxShowTargetFolder
            // 
            this.checkBoxShowTargetFolder.AutoSize = true;
            this.checkBoxShowTargetFolder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxShowTargetFolder.Name = "checkBoxShowTargetFolder";
            resources.ApplyResources(this.checkBoxShowTargetFolder, "checkBoxShowTargetFolder");
            // 
            // checkBoxOverwrite
            // 
            this.checkBoxOverwrite.AutoSize = true;
            this.checkBoxOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxOverwrite.Name = "checkBoxOverwrite";
            resources.ApplyResources(this.checkBoxOverwrite, "checkBoxOverwrite");
            // 
            // checkBoxAskOverwrite
            // 
            this.checkBoxAskOverwrite.AutoSize = true;
            this.checkBoxAskOverwrite.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAskOverwrite.Name = "checkBoxAskOverwrite";
            resources.ApplyResources(this.checkBoxAskOverwrite, "checkBoxAskOverwrite");
            // 
            // checkBoxKeepExif
            // 
            this.checkBoxKeepExif.AutoSize = true;
            this.checkBoxKeepExif.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxKeepExif.Name = "checkBoxKeepExif";
            resources.ApplyResources(this.checkBoxKeepExif, "checkBoxKeepExif");
            // 
            // checkBoxMoveFile
            // 
            this.checkBoxMoveFile.AutoSize = true;
            this.checkBoxMoveFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxMoveFile.Name = "checkBoxMoveFile";
            resources.ApplyResources(this.checkBoxMoveFile, "checkBoxMoveFile");
            // 
            // labelFtpUrl
            // 
            this.labelFtpUrl.AutoSize = true;
            this.labelFtpUrl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFtpUrl.Name = "labelFtpUrl";
            resources.ApplyResources(this.labelFtpUrl, "labelFtpUrl");
            // 
            // textBoxFtpUrl
            // 
            this.textBoxFtpUrl.Size = new System.Drawing.Size(280, 21);
            this.textBoxFtpUrl.Name = "textBoxFtpUrl";
            // 
            // buttonFtpTest
            // 
            this.buttonFtpTest.AutoSize = true;
            this.buttonFtpTest.UseVisualStyleBackColor = true;
            this.buttonFtpTest.Name = "buttonFtpTest";
            resources.ApplyResources(this.buttonFtpTest, "buttonFtpTest");
            this.buttonFtpTest.Click += new System.EventHandler(this.buttonFtpTest_Click);
            // 
            // labelFtpUser
            // 
            this.labelFtpUser.AutoSize = true;
            this.labelFtpUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFtpUser.Name = "labelFtpUser";
            resources.ApplyResources(this.labelFtpUser, "labelFtpUser");
            // 
            // textBoxFtpUser
            // 
            this.textBoxFtpUser.Size = new System.Drawing.Size(280, 21);
            this.textBoxFtpUser.Name = "textBoxFtpUser";
            // 
            // labelFtpPassword
            // 
            this.labelFtpPassword.AutoSize = true;
            this.labelFtpPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFtpPassword.Name = "labelFtpPassword";
            resources.ApplyResources(this.labelFtpPassword, "labelFtpPassword");
            // 
            // textBoxFtpPassword
            // 
            this.textBoxFtpPassword.Size = new System.Drawing.Size(280, 21);
            this.textBoxFtpPassword.PasswordChar = '*';
            this.textBoxFtpPassword.Name = "textBoxFtpPassword";
            // 
            // labelSmtpHost
            // 
            this.labelSmtpHost.AutoSize = true;
            this.labelSmtpHost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpHost.Name = "labelSmtpHost";
            resources.ApplyResources(this.labelSmtpHost, "labelSmtpHost");
            // 
            // textBoxSmtpHost
            // 
            this.textBoxSmtpHost.Size = new System.Drawing.Size(280, 21);
            this.textBoxSmtpHost.Name = "textBoxSmtpHost";
            // 
            // buttonEmailTemplate
            // 
            this.buttonEmailTemplate.AutoSize = true;
            this.buttonEmailTemplate.UseVisualStyleBackColor = true;
            this.buttonEmailTemplate.Name = "buttonEmailTemplate";
            resources.ApplyResources(this.buttonEmailTemplate, "buttonEmailTemplate");
            this.buttonEmailTemplate.Click += new System.EventHandler(this.buttonEmailTemplate_Click);
            // 
            // labelSmtpPort
            // 
            this.labelSmtpPort.AutoSize = true;
            this.labelSmtpPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpPort.Name = "labelSmtpPort";
            resources.ApplyResources(this.labelSmtpPort, "labelSmtpPort");
            // 
            // numericUpDownSmtpPort
            // 
            this.numericUpDownSmtpPort.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSmtpPort.Name = "numericUpDownSmtpPort";
            // 
            // checkBoxSmtpSsl
            // 
            this.checkBoxSmtpSsl.AutoSize = true;
            this.checkBoxSmtpSsl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxSmtpSsl.Name = "checkBoxSmtpSsl";
            resources.ApplyResources(this.checkBoxSmtpSsl, "checkBoxSmtpSsl");
            // 
            // labelSmtpUser
            // 
            this.labelSmtpUser.AutoSize = true;
            this.labelSmtpUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpUser.Name = "labelSmtpUser";
            resources.ApplyResources(this.labelSmtpUser, "labelSmtpUser");
            // 
            // textBoxSmtpUser
            // 
            this.textBoxSmtpUser.Size = new System.Drawing.Size(280, 21);
            this.textBoxSmtpUser.Name = "textBoxSmtpUser";
            // 
            // labelSmtpPassword
            // 
            this.labelSmtpPassword.AutoSize = true;
            this.labelSmtpPassword.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmtpPassword.Name = "labelSmtpPassword";
            resources.ApplyResources(this.labelSmtpPassword, "labelSmtpPassword");
            // 
            // textBoxSmtpPassword
            // 
            this.textBoxSmtpPassword.Size = new System.Drawing.Size(280, 21);
            this.textBoxSmtpPassword.PasswordChar = '*';
            this.textBoxSmtpPassword.Name = "textBoxSmtpPassword";
            // 
            // checkBoxClipboardNotify
            // 
            this.checkBoxClipboardNotify.AutoSize = true;
            this.checkBoxClipboardNotify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxClipboardNotify.Name = "checkBoxClipboardNotify";
            resources.ApplyResources(this.checkBoxClipboardNotify, "checkBoxClipboardNotify");
            // 
            // labelFacebookMode
            // 
            this.labelFacebookMode.AutoSize = true;
            this.labelFacebookMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFacebookMode.Name = "labelFacebookMode";
            resources.ApplyResources(this.labelFacebookMode, "labelFacebookMode");
            // 
            // comboBoxFacebookMode
            // 
            this.comboBoxFacebookMode.Size = new System.Drawing.Size(280, 21);
            this.comboBoxFacebookMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFacebookMode.Name = "comboBoxFacebookMode";
            // 
            // labelFacebookAlbumName
            // 
            this.labelFacebookAlbumName.AutoSize = true;
            this.labelFacebookAlbumName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFacebookAlbumName.Name = "labelFacebookAlbumName";
            resources.ApplyResources(this.labelFacebookAlbumName, "labelFacebookAlbumName");
            // 
            // textBoxFacebookAlbumName
            // 
            this.textBoxFacebookAlbumName.Size = new System.Drawing.Size(280, 21);
            this.textBoxFacebookAlbumName.Name = "textBoxFacebookAlbumName";
            // 
            // checkBoxFacebookAddComment
            // 
            this.checkBoxFacebookAddComment.AutoSize = true;
            this.checkBoxFacebookAddComment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFacebookAddComment.Name = "checkBoxFacebookAddComment";
            resources.ApplyResources(this.checkBoxFacebookAddComment, "checkBoxFacebookAddComment");
            // 
            // tabPageImage
            // 
            this.tabPageImage.AutoScroll = true;
            this.tabPageImage.Controls.Add(this.tableLayoutPanelImage);
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageImage, "tabPageImage");
            this.tabPageImage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelImage
            // 
            this.tableLayoutPanelImage.AutoSize = true;
            this.tableLayoutPanelImage.ColumnCount = 3;
            this.tableLayoutPanelImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelImage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxResizeEnabled, 1, 0);
            this.tableLayoutPanelImage.Controls.Add(this.labelResizeMode, 0, 1);
            this.tableLayoutPanelImage.Controls.Add(this.comboBoxResizeMode, 1, 1);
            this.tableLayoutPanelImage.Controls.Add(this.labelWidth, 0, 2);
            this.tableLayoutPanelImage.Controls.Add(this.numericUpDownWidth, 1, 2);
            this.tableLayoutPanelImage.Controls.Add(this.labelHeight, 0, 3);
            this.tableLayoutPanelImage.Controls.Add(this.numericUpDownHeight, 1, 3);
            this.tableLayoutPanelImage.Controls.Add(this.labelPercent, 0, 4);
            this.tableLayoutPanelImage.Controls.Add(this.numericUpDownPercent, 1, 4);
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxResizeSmallerImages, 1, 5);
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxAutoSwitchSides, 1, 6);
            this.tableLayoutPanelImage.Controls.Add(this.labelInterpolation, 0, 7);
            this.tableLayoutPanelImage.Controls.Add(this.comboBoxInterpolation, 1, 7);
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxRotateEnabled, 1, 8);
            this.tableLayoutPanelImage.Controls.Add(this.labelRotate, 0, 9);
            this.tableLayoutPanelImage.Controls.Add(this.comboBoxRotate, 1, 9);
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxFlipHorizontally, 1, 10);
            this.tableLayoutPanelImage.Controls.Add(this.checkBoxFlipVertically, 1, 11);
            this.tableLayoutPanelImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelImage.Name = "tableLayoutPanelImage";
            this.tableLayoutPanelImage.RowCount = 12;
            // 
            // checkBoxResizeEnabled
            // 
            this.checkBoxResizeEnabled.AutoSize = true;
            this.checkBoxResizeEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxResizeEnabled.Name = "checkBoxResizeEnabled";
            resources.ApplyResources(this.checkBoxResizeEnabled, "checkBoxResizeEnabled");
            // 
            // labelResizeMode
            // 
            this.labelResizeMode.AutoSize = true;
            this.labelResizeMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelResizeMode.Name = "labelResizeMode";
            resources.ApplyResources(this.labelResizeMode, "labelResizeMode");
            // 
            // comboBoxResizeMode
            // 
            this.comboBoxResizeMode.Size = new System.Drawing.Size(280, 21);
            this.comboBoxResizeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResizeMode.Name = "comboBoxResizeMode";
            this.comboBoxResizeMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxResizeMode_SelectedIndexChanged);
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWidth.Name = "labelWidth";
            resources.ApplyResources(this.labelWidth, "labelWidth");
            // 
            // numericUpDownWidth
            // 
            this.numericUpDownWidth.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWidth.Name = "numericUpDownWidth";
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHeight.Name = "labelHeight";
            resources.ApplyResources(this.labelHeight, "labelHeight");
            // 
            // numericUpDownHeight
            // 
            this.numericUpDownHeight.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownHeight.Name = "numericUpDownHeight";
            // 
            // labelPercent
            // 
            this.labelPercent.AutoSize = true;
            this.labelPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Text = global::PhotoResizer.Properties.Resources.Percent;
            // 
            // numericUpDownPercent
            // 
            this.numericUpDownPercent.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPercent.Name = "numericUpDownPercent";
            // 
            // checkBoxResizeSmallerImages
            // 
            this.checkBoxResizeSmallerImages.AutoSize = true;
            this.checkBoxResizeSmallerImages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxResizeSmallerImages.Name = "checkBoxResizeSmallerImages";
            resources.ApplyResources(this.checkBoxResizeSmallerImages, "checkBoxResizeSmallerImages");
            // 
            // checkBoxAutoSwitchSides
            // 
            this.checkBoxAutoSwitchSides.AutoSize = true;
            this.checkBoxAutoSwitchSides.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAutoSwitchSides.Name = "checkBoxAutoSwitchSides";
            resources.ApplyResources(this.checkBoxAutoSwitchSides, "checkBoxAutoSwitchSides");
            // 
            // labelInterpolation
            // 
            this.labelInterpolation.AutoSize = true;
            this.labelInterpolation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInterpolation.Name = "labelInterpolation";
            resources.ApplyResources(this.labelInterpolation, "labelInterpolation");
            // 
            // comboBoxInterpolation
            // 
            this.comboBoxInterpolation.Size = new System.Drawing.Size(280, 21);
            this.comboBoxInterpolation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterpolation.Name = "comboBoxInterpolation";
            // 
            // checkBoxRotateEnabled
            // 
            this.checkBoxRotateEnabled.AutoSize = true;
            this.checkBoxRotateEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRotateEnabled.Name = "checkBoxRotateEnabled";
            resources.ApplyResources(this.checkBoxRotateEnabled, "checkBoxRotateEnabled");
            // 
            // labelRotate
            // 
            this.labelRotate.AutoSize = true;
            this.labelRotate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRotate.Name = "labelRotate";
            resources.ApplyResources(this.labelRotate, "labelRotate");
            // 
            // comboBoxRotate
            // 
            this.comboBoxRotate.Size = new System.Drawing.Size(280, 21);
            this.comboBoxRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRotate.Name = "comboBoxRotate";
            // 
            // checkBoxFlipHorizontally
            // 
            this.checkBoxFlipHorizontally.AutoSize = true;
            this.checkBoxFlipHorizontally.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFlipHorizontally.Name = "checkBoxFlipHorizontally";
            resources.ApplyResources(this.checkBoxFlipHorizontally, "checkBoxFlipHorizontally");
            // 
            // checkBoxFlipVertically
            // 
            this.checkBoxFlipVertically.AutoSize = true;
            this.checkBoxFlipVertically.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFlipVertically.Name = "checkBoxFlipVertically";
            resources.ApplyResources(this.checkBoxFlipVertically, "checkBoxFlipVertically");
            // 
            // tabPageWatermark
            // 
            this.tabPageWatermark.AutoScroll = true;
            this.tabPageWatermark.Controls.Add(this.tableLayoutPanelWatermark);
            this.tabPageWatermark.Name = "tabPageWatermark";
            this.tabPageWatermark.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageWatermark, "tabPageWatermark");
            this.tabPageWatermark.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelWatermark
            // 
            this.tableLayoutPanelWatermark.AutoSize = true;
            this.tableLayoutPanelWatermark.ColumnCount = 3;
            this.tableLayoutPanelWatermark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWatermark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWatermark.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelWatermark.Controls.Add(this.checkBoxWatermarkEnabled, 1, 0);
            this.tableLayoutPanelWatermark.Controls.Add(this.listBoxWatermarks, 0, 1);
            this.tableLayoutPanelWatermark.Controls.Add(this.buttonWatermarkAdd, 1, 1);
            this.tableLayoutPanelWatermark.Controls.Add(this.buttonWatermarkRemove, 2, 1);
            this.tableLayoutPanelWatermark.Controls.Add(this.checkBoxWatermarkItemEnabled, 1, 2);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkText, 0, 3);
            this.tableLayoutPanelWatermark.Controls.Add(this.textBoxWatermarkText, 1, 3);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkPosition, 0, 4);
            this.tableLayoutPanelWatermark.Controls.Add(this.comboBoxWatermarkPosition, 1, 4);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkFont, 0, 5);
            this.tableLayoutPanelWatermark.Controls.Add(this.buttonWatermarkFont, 1, 5);
            this.tableLayoutPanelWatermark.Controls.Add(this.buttonWatermarkColor, 2, 5);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkSize, 0, 6);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkSize, 1, 6);
            this.tableLayoutPanelWatermark.Controls.Add(this.comboBoxWatermarkSizeUnit, 2, 6);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkOffsetX, 0, 7);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkOffsetX, 1, 7);
            this.tableLayoutPanelWatermark.Controls.Add(this.comboBoxWatermarkOffsetUnit, 2, 7);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkOffsetY, 0, 8);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkOffsetY, 1, 8);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkOpacity, 0, 9);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkOpacity, 1, 9);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkAngle, 0, 10);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkAngle, 1, 10);
            this.tableLayoutPanelWatermark.Controls.Add(this.labelWatermarkShadow, 0, 11);
            this.tableLayoutPanelWatermark.Controls.Add(this.numericUpDownWatermarkShadow, 1, 11);
            this.tableLayoutPanelWatermark.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelWatermark.Name = "tableLayoutPanelWatermark";
            this.tableLayoutPanelWatermark.RowCount = 12;
            // 
            // checkBoxWatermarkEnabled
            // 
            this.checkBoxWatermarkEnabled.AutoSize = true;
            this.checkBoxWatermarkEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxWatermarkEnabled.Name = "checkBoxWatermarkEnabled";
            resources.ApplyResources(this.checkBoxWatermarkEnabled, "checkBoxWatermarkEnabled");
            // 
            // listBoxWatermarks
            // 
            this.listBoxWatermarks.Size = new System.Drawing.Size(100, 82);
            this.listBoxWatermarks.Name = "listBoxWatermarks";
            this.listBoxWatermarks.SelectedIndexChanged += new System.EventHandler(this.listBoxWatermarks_SelectedIndexChanged);
            // 
            // buttonWatermarkAdd
            // 
            this.buttonWatermarkAdd.AutoSize = true;
            this.buttonWatermarkAdd.UseVisualStyleBackColor = true;
            this.buttonWatermarkAdd.Name = "buttonWatermarkAdd";
            resources.ApplyResources(this.buttonWatermarkAdd, "buttonWatermarkAdd");
            this.buttonWatermarkAdd.Click += new System.EventHandler(this.buttonWatermarkAdd_Click);
            // 
            // buttonWatermarkRemove
            // 
            this.buttonWatermarkRemove.AutoSize = true;
            this.buttonWatermarkRemove.UseVisualStyleBackColor = true;
            this.buttonWatermarkRemove.Name = "buttonWatermarkRemove";
            resources.ApplyResources(this.buttonWatermarkRemove, "buttonWatermarkRemove");
            this.buttonWatermarkRemove.Click += new System.EventHandler(this.buttonWatermarkRemove_Click);
            // 
            // checkBoxWatermarkItemEnabled
            // 
            this.checkBoxWatermarkItemEnabled.AutoSize = true;
            this.checkBoxWatermarkItemEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxWatermarkItemEnabled.Name = "checkBoxWatermarkItemEnabled";
            resources.ApplyResources(this.checkBoxWatermarkItemEnabled, "checkBoxWatermarkItemEnabled");
            // 
            // labelWatermarkText
            // 
            this.labelWatermarkText.AutoSize = true;
            this.labelWatermarkText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkText.Name = "labelWatermarkText";
            resources.ApplyResources(this.labelWatermarkText, "labelWatermarkText");
            // 
            // textBoxWatermarkText
            // 
            this.textBoxWatermarkText.Size = new System.Drawing.Size(280, 21);
            this.textBoxWatermarkText.Name = "textBoxWatermarkText";
            // 
            // labelWatermarkPosition
            // 
            this.labelWatermarkPosition.AutoSize = true;
            this.labelWatermarkPosition.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkPosition.Name = "labelWatermarkPosition";
            resources.ApplyResources(this.labelWatermarkPosition, "labelWatermarkPosition");
            // 
            // comboBoxWatermarkPosition
            // 
            this.comboBoxWatermarkPosition.Size = new System.Drawing.Size(280, 21);
            this.comboBoxWatermarkPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWatermarkPosition.Name = "comboBoxWatermarkPosition";
            // 
            // labelWatermarkFont
            // 
            this.labelWatermarkFont.AutoSize = true;
            this.labelWatermarkFont.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkFont.Name = "labelWatermarkFont";
            resources.ApplyResources(this.labelWatermarkFont, "labelWatermarkFont");
            // 
            // buttonWatermarkFont
            // 
            this.buttonWatermarkFont.AutoSize = true;
            this.buttonWatermarkFont.UseVisualStyleBackColor = true;
            this.buttonWatermarkFont.Name = "buttonWatermarkFont";
            resources.ApplyResources(this.buttonWatermarkFont, "buttonWatermarkFont");
            this.buttonWatermarkFont.Click += new System.EventHandler(this.buttonWatermarkFont_Click);
            // 
            // buttonWatermarkColor
            // 
            this.buttonWatermarkColor.AutoSize = true;
            this.buttonWatermarkColor.UseVisualStyleBackColor = true;
            this.buttonWatermarkColor.Name = "buttonWatermarkColor";
            resources.ApplyResources(this.buttonWatermarkColor, "buttonWatermarkColor");
            this.buttonWatermarkColor.Click += new System.EventHandler(this.buttonWatermarkColor_Click);
            // 
            // labelWatermarkSize
            // 
            this.labelWatermarkSize.AutoSize = true;
            this.labelWatermarkSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkSize.Name = "labelWatermarkSize";
            resources.ApplyResources(this.labelWatermarkSize, "labelWatermarkSize");
            // 
            // numericUpDownWatermarkSize
            // 
            this.numericUpDownWatermarkSize.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkSize.Name = "numericUpDownWatermarkSize";
            // 
            // comboBoxWatermarkSizeUnit
            // 
            this.comboBoxWatermarkSizeUnit.Size = new System.Drawing.Size(130, 21);
            this.comboBoxWatermarkSizeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWatermarkSizeUnit.Name = "comboBoxWatermarkSizeUnit";
            // 
            // labelWatermarkOffsetX
            // 
            this.labelWatermarkOffsetX.AutoSize = true;
            this.labelWatermarkOffsetX.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkOffsetX.Name = "labelWatermarkOffsetX";
            resources.ApplyResources(this.labelWatermarkOffsetX, "labelWatermarkOffsetX");
            // 
            // numericUpDownWatermarkOffsetX
            // 
            this.numericUpDownWatermarkOffsetX.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkOffsetX.Name = "numericUpDownWatermarkOffsetX";
            // 
            // comboBoxWatermarkOffsetUnit
            // 
            this.comboBoxWatermarkOffsetUnit.Size = new System.Drawing.Size(130, 21);
            this.comboBoxWatermarkOffsetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWatermarkOffsetUnit.Name = "comboBoxWatermarkOffsetUnit";
            // 
            // labelWatermarkOffsetY
            // 
            this.labelWatermarkOffsetY.AutoSize = true;
            this.labelWatermarkOffsetY.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkOffsetY.Name = "labelWatermarkOffsetY";
            resources.ApplyResources(this.labelWatermarkOffsetY, "labelWatermarkOffsetY");
            // 
            // numericUpDownWatermarkOffsetY
            // 
            this.numericUpDownWatermarkOffsetY.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkOffsetY.Name = "numericUpDownWatermarkOffsetY";
            // 
            // labelWatermarkOpacity
            // 
            this.labelWatermarkOpacity.AutoSize = true;
            this.labelWatermarkOpacity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkOpacity.Name = "labelWatermarkOpacity";
            resources.ApplyResources(this.labelWatermarkOpacity, "labelWatermarkOpacity");
            // 
            // numericUpDownWatermarkOpacity
            // 
            this.numericUpDownWatermarkOpacity.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkOpacity.Name = "numericUpDownWatermarkOpacity";
            // 
            // labelWatermarkAngle
            // 
            this.labelWatermarkAngle.AutoSize = true;
            this.labelWatermarkAngle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkAngle.Name = "labelWatermarkAngle";
            resources.ApplyResources(this.labelWatermarkAngle, "labelWatermarkAngle");
            // 
            // numericUpDownWatermarkAngle
            // 
            this.numericUpDownWatermarkAngle.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkAngle.Name = "numericUpDownWatermarkAngle";
            // 
            // labelWatermarkShadow
            // 
            this.labelWatermarkShadow.AutoSize = true;
            this.labelWatermarkShadow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWatermarkShadow.Name = "labelWatermarkShadow";
            resources.ApplyResources(this.labelWatermarkShadow, "labelWatermarkShadow");
            // 
            // numericUpDownWatermarkShadow
            // 
            this.numericUpDownWatermarkShadow.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownWatermarkShadow.Name = "numericUpDownWatermarkShadow";
            // 
            // tabPageBorder
            // 
            this.tabPageBorder.AutoScroll = true;
            this.tabPageBorder.Controls.Add(this.tableLayoutPanelBorder);
            this.tabPageBorder.Name = "tabPageBorder";
            this.tabPageBorder.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageBorder, "tabPageBorder");
            this.tabPageBorder.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelBorder
            // 
            this.tableLayoutPanelBorder.AutoSize = true;
            this.tableLayoutPanelBorder.ColumnCount = 3;
            this.tableLayoutPanelBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelBorder.Controls.Add(this.checkBoxBorderEnabled, 1, 0);
            this.tableLayoutPanelBorder.Controls.Add(this.c_BorderControlOuter, 1, 1);
            this.tableLayoutPanelBorder.Controls.Add(this.c_LineSeparator1, 1, 2);
            this.tableLayoutPanelBorder.Controls.Add(this.c_BorderControlInner, 1, 3);
            this.tableLayoutPanelBorder.Controls.Add(this.c_LineSeparator2, 1, 4);
            this.tableLayoutPanelBorder.Controls.Add(this.c_BorderControlShadow, 1, 5);
            this.tableLayoutPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelBorder.Name = "tableLayoutPanelBorder";
            this.tableLayoutPanelBorder.RowCount = 6;
            // 
            // checkBoxBorderEnabled
            // 
            this.checkBoxBorderEnabled.AutoSize = true;
            this.checkBoxBorderEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxBorderEnabled.Name = "checkBoxBorderEnabled";
            resources.ApplyResources(this.checkBoxBorderEnabled, "checkBoxBorderEnabled");
            // 
            // c_BorderControlOuter
            // 
            this.c_BorderControlOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_BorderControlOuter.Name = "c_BorderControlOuter";
            // 
            // c_LineSeparator1
            // 
            this.c_LineSeparator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_LineSeparator1.Name = "c_LineSeparator1";
            // 
            // c_BorderControlInner
            // 
            this.c_BorderControlInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_BorderControlInner.Name = "c_BorderControlInner";
            // 
            // c_LineSeparator2
            // 
            this.c_LineSeparator2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_LineSeparator2.Name = "c_LineSeparator2";
            // 
            // c_BorderControlShadow
            // 
            this.c_BorderControlShadow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_BorderControlShadow.Name = "c_BorderControlShadow";
            // 
            // tabPageRename
            // 
            this.tabPageRename.AutoScroll = true;
            this.tabPageRename.Controls.Add(this.tableLayoutPanelRename);
            this.tabPageRename.Name = "tabPageRename";
            this.tabPageRename.Padding = new System.Windows.Forms.Padding(3);
            resources.ApplyResources(this.tabPageRename, "tabPageRename");
            this.tabPageRename.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelRename
            // 
            this.tableLayoutPanelRename.AutoSize = true;
            this.tableLayoutPanelRename.ColumnCount = 3;
            this.tableLayoutPanelRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRename.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelRename.Controls.Add(this.checkBoxRenameEnabled, 1, 0);
            this.tableLayoutPanelRename.Controls.Add(this.labelRenameTemplate, 0, 1);
            this.tableLayoutPanelRename.Controls.Add(this.textBoxRenameTemplate, 1, 1);
            this.tableLayoutPanelRename.Controls.Add(this.labelRenameHelp, 1, 2);
            this.tableLayoutPanelRename.Controls.Add(this.labelPrefix, 0, 3);
            this.tableLayoutPanelRename.Controls.Add(this.textBoxPrefix, 1, 3);
            this.tableLayoutPanelRename.Controls.Add(this.labelPostfix, 0, 4);
            this.tableLayoutPanelRename.Controls.Add(this.textBoxPostfix, 1, 4);
            this.tableLayoutPanelRename.Controls.Add(this.labelStartSequence, 0, 5);
            this.tableLayoutPanelRename.Controls.Add(this.numericUpDownStartSequence, 1, 5);
            this.tableLayoutPanelRename.Controls.Add(this.checkBoxColorDepthEnabled, 1, 6);
            this.tableLayoutPanelRename.Controls.Add(this.labelColorDepth, 0, 7);
            this.tableLayoutPanelRename.Controls.Add(this.comboBoxColorDepth, 1, 7);
            this.tableLayoutPanelRename.Controls.Add(this.labelImageFormat, 0, 8);
            this.tableLayoutPanelRename.Controls.Add(this.comboBoxImageFormat, 1, 8);
            this.tableLayoutPanelRename.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRename.Name = "tableLayoutPanelRename";
            this.tableLayoutPanelRename.RowCount = 9;
            // 
            // checkBoxRenameEnabled
            // 
            this.checkBoxRenameEnabled.AutoSize = true;
            this.checkBoxRenameEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxRenameEnabled.Name = "checkBoxRenameEnabled";
            resources.ApplyResources(this.checkBoxRenameEnabled, "checkBoxRenameEnabled");
            // 
            // labelRenameTemplate
            // 
            this.labelRenameTemplate.AutoSize = true;
            this.labelRenameTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRenameTemplate.Name = "labelRenameTemplate";
            resources.ApplyResources(this.labelRenameTemplate, "labelRenameTemplate");
            // 
            // textBoxRenameTemplate
            // 
            this.textBoxRenameTemplate.Size = new System.Drawing.Size(280, 21);
            this.textBoxRenameTemplate.Name = "textBoxRenameTemplate";
            // 
            // labelRenameHelp
            // 
            this.labelRenameHelp.AutoSize = true;
            this.labelRenameHelp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRenameHelp.Name = "labelRenameHelp";
            resources.ApplyResources(this.labelRenameHelp, "labelRenameHelp");
            // 
            // labelPrefix
            // 
            this.labelPrefix.AutoSize = true;
            this.labelPrefix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPrefix.Name = "labelPrefix";
            resources.ApplyResources(this.labelPrefix, "labelPrefix");
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.Size = new System.Drawing.Size(280, 21);
            this.textBoxPrefix.Name = "textBoxPrefix";
            // 
            // labelPostfix
            // 
            this.labelPostfix.AutoSize = true;
            this.labelPostfix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPostfix.Name = "labelPostfix";
            resources.ApplyResources(this.labelPostfix, "labelPostfix");
            // 
            // textBoxPostfix
            // 
            this.textBoxPostfix.Size = new System.Drawing.Size(280, 21);
            this.textBoxPostfix.Name = "textBoxPostfix";
            // 
            // labelStartSequence
            // 
            this.labelStartSequence.AutoSize = true;
            this.labelStartSequence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStartSequence.Name = "labelStartSequence";
            resources.ApplyResources(this.labelStartSequence, "labelStartSequence");
            // 
            // numericUpDownStartSequence
            // 
            this.numericUpDownStartSequence.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownStartSequence.Name = "numericUpDownStartSequence";
            // 
            // checkBoxColorDepthEnabled
            // 
            this.checkBoxColorDepthEnabled.AutoSize = true;
            this.checkBoxColorDepthEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxColorDepthEnabled.Name = "checkBoxColorDepthEnabled";
            resources.ApplyResources(this.checkBoxColorDepthEnabled, "checkBoxColorDepthEnabled");
            // 
            // labelColorDepth
            // 
            this.labelColorDepth.AutoSize = true;
            this.labelColorDepth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelColorDepth.Name = "labelColorDepth";
            resources.ApplyResources(this.labelColorDepth, "labelColorDepth");
            // 
            // comboBoxColorDepth
            // 
            this.comboBoxColorDepth.Size = new System.Drawing.Size(280, 21);
            this.comboBoxColorDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorDepth.Name = "comboBoxColorDepth";
            // 
            // labelImageFormat
            // 
            this.labelImageFormat.AutoSize = true;
            this.labelImageFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelImageFormat.Name = "labelImageFormat";
            resources.ApplyResources(this.labelImageFormat, "labelImageFormat");
            // 
            // comboBoxImageFormat
            // 
            this.comboBoxImageFormat.Size = new System.Drawing.Size(280, 21);
            this.comboBoxImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImageFormat.Name = "comboBoxImageFormat";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(484, 36);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Location = new System.Drawing.Point(316, 6);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 24);
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 24);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // FormSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 520);
            this.Controls.Add(this.c_TabControlSettings);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.c_TabControlSettings.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public EmaSender.C_NBTabControl c_TabControlSettings;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.TabPage tabPageSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSource;
        private System.Windows.Forms.Label labelSourceRoot;
        private System.Windows.Forms.TextBox textBoxSourceRoot;
        private System.Windows.Forms.Button buttonSourceBrowse;
        private System.Windows.Forms.Label labelFileMask;
        private System.Windows.Forms.TextBox textBoxFileMask;
        private System.Windows.Forms.CheckBox checkBoxIncludeSubdirectories;
        private System.Windows.Forms.CheckBox checkBoxRememberLastFolder;
        private System.Windows.Forms.CheckBox checkBoxShowPreviewWindow;
        private System.Windows.Forms.CheckBox checkBoxAskBeforeStart;
        private System.Windows.Forms.CheckBox checkBoxEnableFileChecker;
        public System.Windows.Forms.TabPage tabPageTarget;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTarget;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox textBoxTitle;
        private System.Windows.Forms.Label labelTargetType;
        private System.Windows.Forms.ComboBox comboBoxTargetType;
        private System.Windows.Forms.Label labelTargetRoot;
        private System.Windows.Forms.TextBox textBoxTargetRoot;
        private System.Windows.Forms.Button buttonTargetBrowse;
        private System.Windows.Forms.CheckBox checkBoxShowTargetFolder;
        private System.Windows.Forms.CheckBox checkBoxOverwrite;
        private System.Windows.Forms.CheckBox checkBoxAskOverwrite;
        private System.Windows.Forms.CheckBox checkBoxKeepExif;
        private System.Windows.Forms.CheckBox checkBoxMoveFile;
        private System.Windows.Forms.Label labelFtpUrl;
        private System.Windows.Forms.TextBox textBoxFtpUrl;
        private System.Windows.Forms.Button buttonFtpTest;
        private System.Windows.Forms.Label labelFtpUser;
        private System.Windows.Forms.TextBox textBoxFtpUser;
        private System.Windows.Forms.Label labelFtpPassword;
        private System.Windows.Forms.TextBox textBoxFtpPassword;
        private System.Windows.Forms.Label labelSmtpHost;
        private System.Windows.Forms.TextBox textBoxSmtpHost;
        private System.Windows.Forms.Button buttonEmailTemplate;
        private System.Windows.Forms.Label labelSmtpPort;
        private System.Windows.Forms.NumericUpDown numericUpDownSmtpPort;
        private System.Windows.Forms.CheckBox checkBoxSmtpSsl;
        private System.Windows.Forms.Label labelSmtpUser;
        private System.Windows.Forms.TextBox textBoxSmtpUser;
        private System.Windows.Forms.Label labelSmtpPassword;
        private System.Windows.Forms.TextBox textBoxSmtpPassword;
        private System.Windows.Forms.CheckBox checkBoxClipboardNotify;
        private System.Windows.Forms.Label labelFacebookMode;
        private System.Windows.Forms.ComboBox comboBoxFacebookMode;
        private System.Windows.Forms.Label labelFacebookAlbumName;
        private System.Windows.Forms.TextBox textBoxFacebookAlbumName;
        private System.Windows.Forms.CheckBox checkBoxFacebookAddComment;
        private System.Windows.Forms.TabPage tabPageImage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelImage;
        private System.Windows.Forms.CheckBox checkBoxResizeEnabled;
        private System.Windows.Forms.Label labelResizeMode;
        private System.Windows.Forms.ComboBox comboBoxResizeMode;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.NumericUpDown numericUpDownWidth;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.NumericUpDown numericUpDownHeight;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.NumericUpDown numericUpDownPercent;
        private System.Windows.Forms.CheckBox checkBoxResizeSmallerImages;
        private System.Windows.Forms.CheckBox checkBoxAutoSwitchSides;
        private System.Windows.Forms.Label labelInterpolation;
        private System.Windows.Forms.ComboBox comboBoxInterpolation;
        private System.Windows.Forms.CheckBox checkBoxRotateEnabled;
        private System.Windows.Forms.Label labelRotate;
        private System.Windows.Forms.ComboBox comboBoxRotate;
        private System.Windows.Forms.CheckBox checkBoxFlipHorizontally;
        private System.Windows.Forms.CheckBox checkBoxFlipVertically;
        private System.Windows.Forms.TabPage tabPageWatermark;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelWatermark;
        private System.Windows.Forms.CheckBox checkBoxWatermarkEnabled;
        private System.Windows.Forms.ListBox listBoxWatermarks;
        private System.Windows.Forms.Button buttonWatermarkAdd;
        private System.Windows.Forms.Button buttonWatermarkRemove;
        private System.Windows.Forms.CheckBox checkBoxWatermarkItemEnabled;
        private System.Windows.Forms.Label labelWatermarkText;
        private System.Windows.Forms.TextBox textBoxWatermarkText;
        private System.Windows.Forms.Label labelWatermarkPosition;
        private System.Windows.Forms.ComboBox comboBoxWatermarkPosition;
        private System.Windows.Forms.Label labelWatermarkFont;
        private System.Windows.Forms.Button buttonWatermarkFont;
        private System.Windows.Forms.Button buttonWatermarkColor;
        private System.Windows.Forms.Label labelWatermarkSize;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkSize;
        private System.Windows.Forms.ComboBox comboBoxWatermarkSizeUnit;
        private System.Windows.Forms.Label labelWatermarkOffsetX;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkOffsetX;
        private System.Windows.Forms.ComboBox comboBoxWatermarkOffsetUnit;
        private System.Windows.Forms.Label labelWatermarkOffsetY;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkOffsetY;
        private System.Windows.Forms.Label labelWatermarkOpacity;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkOpacity;
        private System.Windows.Forms.Label labelWatermarkAngle;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkAngle;
        private System.Windows.Forms.Label labelWatermarkShadow;
        private System.Windows.Forms.NumericUpDown numericUpDownWatermarkShadow;
        private System.Windows.Forms.TabPage tabPageBorder;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBorder;
        private System.Windows.Forms.CheckBox checkBoxBorderEnabled;
        private ValviTro.C_BorderControl c_BorderControlOuter;
        private PhotoResizer.C_LineSeparator c_LineSeparator1;
        private ValviTro.C_BorderControl c_BorderControlInner;
        private PhotoResizer.C_LineSeparator c_LineSeparator2;
        private ValviTro.C_BorderControl c_BorderControlShadow;
        private System.Windows.Forms.TabPage tabPageRename;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRename;
        private System.Windows.Forms.CheckBox checkBoxRenameEnabled;
        private System.Windows.Forms.Label labelRenameTemplate;
        private System.Windows.Forms.TextBox textBoxRenameTemplate;
        private System.Windows.Forms.Label labelRenameHelp;
        private System.Windows.Forms.Label labelPrefix;
        private System.Windows.Forms.TextBox textBoxPrefix;
        private System.Windows.Forms.Label labelPostfix;
        private System.Windows.Forms.TextBox textBoxPostfix;
        private System.Windows.Forms.Label labelStartSequence;
        private System.Windows.Forms.NumericUpDown numericUpDownStartSequence;
        private System.Windows.Forms.CheckBox checkBoxColorDepthEnabled;
        private System.Windows.Forms.Label labelColorDepth;
        private System.Windows.Forms.ComboBox comboBoxColorDepth;
        private System.Windows.Forms.Label labelImageFormat;
        private System.Windows.Forms.ComboBox comboBoxImageFormat;
    }
}
