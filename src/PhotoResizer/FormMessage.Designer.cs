namespace PhotoResizer
{
    partial class FormMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhotoResizer.FormMessage));
            this.panelTop = new System.Windows.Forms.Panel();
            this.textBoxFrom = new System.Windows.Forms.TextBox();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.buttonTo = new System.Windows.Forms.Button();
            this.buttonRecipient = new System.Windows.Forms.Button();
            this.panelMessage = new System.Windows.Forms.Panel();
            this.panelWebBrowser = new System.Windows.Forms.Panel();
            this.textBoxBody = new System.Windows.Forms.TextBox();
            this.contextMenuStripAttachment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editHtmlSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSubject = new System.Windows.Forms.Panel();
            this.linkLabelBcc = new System.Windows.Forms.LinkLabel();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonPasteImage = new System.Windows.Forms.Button();
            this.buttonInsert = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelBcc = new System.Windows.Forms.Panel();
            this.textBoxBcc = new System.Windows.Forms.TextBox();
            this.textBoxCc = new System.Windows.Forms.TextBox();
            this.buttonBcc = new System.Windows.Forms.Button();
            this.buttonCc = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.bindingSourceTemplate = new System.Windows.Forms.BindingSource(this.components);
            this.timerPasteImage = new System.Windows.Forms.Timer(this.components);
            this.c_AttachmentPanelButtons = new EasyEmailClassLibrary.C_AttachmentPanelButtons();
            this.panelTop.SuspendLayout();
            this.panelMessage.SuspendLayout();
            this.panelWebBrowser.SuspendLayout();
            this.contextMenuStripAttachment.SuspendLayout();
            this.contextMenuStripMessage.SuspendLayout();
            this.panelSubject.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelBcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.textBoxFrom);
            this.panelTop.Controls.Add(this.textBoxTo);
            this.panelTop.Controls.Add(this.buttonTo);
            this.panelTop.Controls.Add(this.buttonRecipient);
            resources.ApplyResources(this.panelTop, "panelTop");
            this.panelTop.Name = "panelTop";
            // 
            // textBoxFrom
            // 
            resources.ApplyResources(this.textBoxFrom, "textBoxFrom");
            this.textBoxFrom.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxFrom.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxFrom.Name = "textBoxFrom";
            // 
            // textBoxTo
            // 
            resources.ApplyResources(this.textBoxTo, "textBoxTo");
            this.textBoxTo.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("textBoxTo.AutoCompleteCustomSource"),
            resources.GetString("textBoxTo.AutoCompleteCustomSource1")});
            this.textBoxTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.TextChanged += new System.EventHandler(this.textBoxTo_TextChanged);
            // 
            // buttonTo
            // 
            this.buttonTo.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonTo, "buttonTo");
            this.buttonTo.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonTo.Name = "buttonTo";
            this.buttonTo.TabStop = false;
            this.toolTip.SetToolTip(this.buttonTo, resources.GetString("buttonTo.ToolTip"));
            this.buttonTo.UseVisualStyleBackColor = true;
            this.buttonTo.Click += new System.EventHandler(this.buttonTo_Click);
            // 
            // buttonRecipient
            // 
            this.buttonRecipient.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonRecipient, "buttonRecipient");
            this.buttonRecipient.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonRecipient.Name = "buttonRecipient";
            this.buttonRecipient.TabStop = false;
            this.buttonRecipient.UseVisualStyleBackColor = true;
            this.buttonRecipient.Click += new System.EventHandler(this.buttonRecipient_Click);
            // 
            // panelMessage
            // 
            this.panelMessage.AllowDrop = true;
            this.panelMessage.Controls.Add(this.panelWebBrowser);
            resources.ApplyResources(this.panelMessage, "panelMessage");
            this.panelMessage.Name = "panelMessage";
            this.panelMessage.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragDrop);
            this.panelMessage.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragEnter);
            // 
            // panelWebBrowser
            // 
            this.panelWebBrowser.Controls.Add(this.textBoxBody);
            this.panelWebBrowser.Controls.Add(this.c_AttachmentPanelButtons);
            resources.ApplyResources(this.panelWebBrowser, "panelWebBrowser");
            this.panelWebBrowser.Name = "panelWebBrowser";
            // 
            // textBoxBody
            // 
            resources.ApplyResources(this.textBoxBody, "textBoxBody");
            this.textBoxBody.Name = "textBoxBody";
            // 
            // contextMenuStripAttachment
            // 
            this.contextMenuStripAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPaste});
            this.contextMenuStripAttachment.Name = "contextMenuStripAttachment";
            resources.ApplyResources(this.contextMenuStripAttachment, "contextMenuStripAttachment");
            // 
            // toolStripMenuItemPaste
            // 
            this.toolStripMenuItemPaste.Name = "toolStripMenuItemPaste";
            resources.ApplyResources(this.toolStripMenuItemPaste, "toolStripMenuItemPaste");
            this.toolStripMenuItemPaste.Click += new System.EventHandler(this.toolStripMenuItemPaste_Click);
            // 
            // contextMenuStripMessage
            // 
            this.contextMenuStripMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editHtmlSourceToolStripMenuItem});
            this.contextMenuStripMessage.Name = "contextMenuStripMessage";
            resources.ApplyResources(this.contextMenuStripMessage, "contextMenuStripMessage");
            this.contextMenuStripMessage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMessage_Opening);
            // 
            // editHtmlSourceToolStripMenuItem
            // 
            this.editHtmlSourceToolStripMenuItem.Name = "editHtmlSourceToolStripMenuItem";
            resources.ApplyResources(this.editHtmlSourceToolStripMenuItem, "editHtmlSourceToolStripMenuItem");
            this.editHtmlSourceToolStripMenuItem.Click += new System.EventHandler(this.editHtmlSourceToolStripMenuItem_Click);
            // 
            // panelSubject
            // 
            this.panelSubject.Controls.Add(this.linkLabelBcc);
            this.panelSubject.Controls.Add(this.textBoxSubject);
            this.panelSubject.Controls.Add(this.labelSubject);
            resources.ApplyResources(this.panelSubject, "panelSubject");
            this.panelSubject.Name = "panelSubject";
            // 
            // linkLabelBcc
            // 
            resources.ApplyResources(this.linkLabelBcc, "linkLabelBcc");
            this.linkLabelBcc.LinkColor = System.Drawing.SystemColors.MenuHighlight;
            this.linkLabelBcc.Name = "linkLabelBcc";
            this.linkLabelBcc.TabStop = true;
            this.linkLabelBcc.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBcc_LinkClicked);
            // 
            // textBoxSubject
            // 
            resources.ApplyResources(this.textBoxSubject, "textBoxSubject");
            this.textBoxSubject.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxSubject.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.TextChanged += new System.EventHandler(this.textBoxSubject_TextChanged);
            // 
            // labelSubject
            // 
            resources.ApplyResources(this.labelSubject, "labelSubject");
            this.labelSubject.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelSubject.Name = "labelSubject";
            // 
            // panelBottom
            // 
            this.panelBottom.AllowDrop = true;
            this.panelBottom.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelBottom.ContextMenuStrip = this.contextMenuStripAttachment;
            this.panelBottom.Controls.Add(this.buttonPasteImage);
            this.panelBottom.Controls.Add(this.buttonInsert);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonSend);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragDrop);
            this.panelBottom.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragEnter);
            // 
            // buttonPasteImage
            // 
            this.buttonPasteImage.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonPasteImage, "buttonPasteImage");
            this.buttonPasteImage.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonPasteImage.Name = "buttonPasteImage";
            this.toolTip.SetToolTip(this.buttonPasteImage, resources.GetString("buttonPasteImage.ToolTip"));
            this.buttonPasteImage.UseVisualStyleBackColor = true;
            this.buttonPasteImage.Click += new System.EventHandler(this.buttonPasteImage_Click);
            // 
            // buttonInsert
            // 
            this.buttonInsert.AllowDrop = true;
            this.buttonInsert.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            this.buttonInsert.DragDrop += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragDrop);
            this.buttonInsert.DragEnter += new System.Windows.Forms.DragEventHandler(this.panelMessage_DragEnter);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSend
            // 
            resources.ApplyResources(this.buttonSend, "buttonSend");
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // panelBcc
            // 
            this.panelBcc.Controls.Add(this.textBoxBcc);
            this.panelBcc.Controls.Add(this.textBoxCc);
            this.panelBcc.Controls.Add(this.buttonBcc);
            this.panelBcc.Controls.Add(this.buttonCc);
            resources.ApplyResources(this.panelBcc, "panelBcc");
            this.panelBcc.Name = "panelBcc";
            // 
            // textBoxBcc
            // 
            resources.ApplyResources(this.textBoxBcc, "textBoxBcc");
            this.textBoxBcc.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("textBoxBcc.AutoCompleteCustomSource"),
            resources.GetString("textBoxBcc.AutoCompleteCustomSource1")});
            this.textBoxBcc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxBcc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxBcc.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxBcc.Name = "textBoxBcc";
            this.textBoxBcc.TextChanged += new System.EventHandler(this.textBoxBcc_TextChanged);
            // 
            // textBoxCc
            // 
            resources.ApplyResources(this.textBoxCc, "textBoxCc");
            this.textBoxCc.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("textBoxCc.AutoCompleteCustomSource"),
            resources.GetString("textBoxCc.AutoCompleteCustomSource1")});
            this.textBoxCc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.textBoxCc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxCc.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBoxCc.Name = "textBoxCc";
            this.textBoxCc.TextChanged += new System.EventHandler(this.textBoxCc_TextChanged);
            // 
            // buttonBcc
            // 
            this.buttonBcc.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonBcc, "buttonBcc");
            this.buttonBcc.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonBcc.Name = "buttonBcc";
            this.buttonBcc.TabStop = false;
            this.toolTip.SetToolTip(this.buttonBcc, resources.GetString("buttonBcc.ToolTip"));
            this.buttonBcc.UseVisualStyleBackColor = true;
            this.buttonBcc.Click += new System.EventHandler(this.buttonBcc_Click);
            // 
            // buttonCc
            // 
            this.buttonCc.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.buttonCc, "buttonCc");
            this.buttonCc.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.buttonCc.Name = "buttonCc";
            this.buttonCc.TabStop = false;
            this.toolTip.SetToolTip(this.buttonCc, resources.GetString("buttonCc.ToolTip"));
            this.buttonCc.UseVisualStyleBackColor = true;
            this.buttonCc.Click += new System.EventHandler(this.buttonCc_Click);
            // 
            // timerPasteImage
            // 
            this.timerPasteImage.Enabled = true;
            this.timerPasteImage.Interval = 500;
            this.timerPasteImage.Tick += new System.EventHandler(this.timerPasteImage_Tick);
            // 
            // c_AttachmentPanelButtons
            // 
            resources.ApplyResources(this.c_AttachmentPanelButtons, "c_AttachmentPanelButtons");
            this.c_AttachmentPanelButtons.MaximumSize = new System.Drawing.Size(150, 2048);
            this.c_AttachmentPanelButtons.MinimumSize = new System.Drawing.Size(150, 60);
            this.c_AttachmentPanelButtons.Name = "c_AttachmentPanelButtons";
            this.c_AttachmentPanelButtons.Preview = true;
            this.c_AttachmentPanelButtons.ReadOnly = false;
            this.c_AttachmentPanelButtons.checkBoxPreview.CheckedChanged += new System.EventHandler(this.checkBoxPreview_CheckedChanged);
            this.c_AttachmentPanelButtons.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelMessage);
            this.Controls.Add(this.panelSubject);
            this.Controls.Add(this.panelBcc);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormMessage";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMessage_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMessage_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.FormMessage_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMessage_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMessage.ResumeLayout(false);
            this.panelWebBrowser.ResumeLayout(false);
            this.panelWebBrowser.PerformLayout();
            this.contextMenuStripAttachment.ResumeLayout(false);
            this.contextMenuStripMessage.ResumeLayout(false);
            this.panelSubject.ResumeLayout(false);
            this.panelSubject.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBcc.ResumeLayout(false);
            this.panelBcc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTemplate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button buttonRecipient;
        private System.Windows.Forms.Panel panelMessage;
        private System.Windows.Forms.Panel panelSubject;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Panel panelBottom;
        public System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Button buttonTo;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonInsert;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel panelWebBrowser;
        private System.Windows.Forms.LinkLabel linkLabelBcc;
        private System.Windows.Forms.Panel panelBcc;
        private System.Windows.Forms.Button buttonBcc;
        private System.Windows.Forms.Button buttonCc;
        private System.Windows.Forms.AutoCompleteStringCollection _autoCompletteEmailFrom = new System.Windows.Forms.AutoCompleteStringCollection();
        private string _emailFromFileName = "EmailFrom.Xml";
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.AutoCompleteStringCollection _autoCompletteEmailTo = new System.Windows.Forms.AutoCompleteStringCollection();
        private string _emailToFileName = "EmailTo.Xml";
        private System.Windows.Forms.AutoCompleteStringCollection _autoCompletteEmailSubject = new System.Windows.Forms.AutoCompleteStringCollection();
        private string _emailSubjectFileName = "EmailSubject.Xml";
        private System.Windows.Forms.TextBox textBoxBcc;
        private System.Windows.Forms.TextBox textBoxCc;

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessage;
        private System.Windows.Forms.ToolStripMenuItem editHtmlSourceToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAttachment;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPaste;
        private System.Windows.Forms.BindingSource bindingSourceTemplate;
        private System.Windows.Forms.Button buttonPasteImage;
        private System.Windows.Forms.Timer timerPasteImage;
        private System.Windows.Forms.TextBox textBoxFrom;
        
        public EasyEmailClassLibrary.C_AttachmentPanelButtons c_AttachmentPanelButtons;
        private System.Windows.Forms.TextBox textBoxBody;
    }
}
