/*
 * Collects sender, To, Cc, Bcc, subject, body and attachments, and either hands them back as a
 * template (Edit mode) or builds a MailMessage from them (Send mode). The constructor fixes the
 * mode and loads three autocomplete lists from XML files under the settings' DataPath, and
 * FormClosing writes those same collections back. The EmailMessageTemplate setter fills the boxes
 * and defaults the sender from the SMTP settings; the getter reads the boxes plus the attachment
 * panel's list. Files from the dialog or from a drop, and clipboard images, all end in
 * AddAttachment. OK in Send mode runs CreateMessage, which parses each address box through
 * SetMailAddresses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Mail;
using System.Text;
using ValviTro;
using System.IO;
using System.Drawing.Imaging;
using EasyEmailClassLibrary;
using C_UsLibPublic;

namespace PhotoResizer
{
    public partial class FormMessage : Form
    {
        /// <summary>
        /// Edit relabels OK as the save button, hides the insert and paste buttons, and makes OK
        /// close the dialog without building a message; any other value gets the Send layout and
        /// behaviour.
        /// </summary>
        public enum MessageModeEnum
        {
            Edit,
            Send
        }

        /// <summary>
        /// Supplies DataPath for the autocomplete files and the SMTP user name and host used to
        /// default the sender.
        /// </summary>
        private C_ProcessSettings _processSettings;
        /// <summary>
        /// Fixed at construction; read by the OK handler and by the paste-button timer.
        /// </summary>
        private MessageModeEnum _messageMode;

        /// <summary>
        /// InitializeComponent must run first, because the switch and the autocomplete assignments
        /// below touch controls it creates, and _processSettings must be set before the loads,
        /// because they read its DataPath.
        /// </summary>
        public FormMessage(MessageModeEnum messageMode, C_ProcessSettings processSettings)
        {
            InitializeComponent();
            _processSettings = processSettings;
            _messageMode = messageMode;
            switch(_messageMode)
            {
                case MessageModeEnum.Edit:
                    buttonSend.Text = PhotoResizer.Properties.Resources.EmailSaveButton;
                    buttonInsert.Visible = false;
                    buttonPasteImage.Visible = false;
                    break;
                default:
                    buttonSend.Text = PhotoResizer.Properties.Resources.EmailSendButton;
                    buttonInsert.Visible = true;
                    buttonPasteImage.Visible = true;
                    break;
            }
            // The loaded collections replace the empty ones created by the field initializers, and
            // the same instances are appended to and saved in SaveAutoComplette. Only From, To and
            // Subject get them; Cc and Bcc keep the sources set in InitializeComponent, although
            // their text is saved into the To list.
            _autoCompletteEmailFrom = C_Serialization.LoadAutoCompletteStringCollection(System.IO.Path.Combine(_processSettings.DataPath, _emailFromFileName));
            textBoxFrom.AutoCompleteCustomSource = _autoCompletteEmailFrom;
            _autoCompletteEmailTo = C_Serialization.LoadAutoCompletteStringCollection(System.IO.Path.Combine(_processSettings.DataPath, _emailToFileName));
            textBoxTo.AutoCompleteCustomSource = _autoCompletteEmailTo;
            _autoCompletteEmailSubject = C_Serialization.LoadAutoCompletteStringCollection(System.IO.Path.Combine(_processSettings.DataPath, _emailSubjectFileName));
            textBoxSubject.AutoCompleteCustomSource = _autoCompletteEmailSubject;
        }

        #region ShowHideBcc
        /// <summary>
        /// panelBcc holds both the Cc and the Bcc boxes, so this shows or hides both together.
        /// </summary>
        private void ShowHideBcc(bool show)
        {
            this.panelBcc.Visible = show;
        }
        #endregion 
        #region EmailMessageTemplate
        /// <summary>
        /// The getter builds a new template on every read from the boxes' current text; its
        /// constructor takes From, To, Subject, Body, Cc, Bcc in that order, unlike the order the
        /// setter assigns them, so keep the arguments matched to C_EmailMessageTemplate.
        /// Attachments come from the panel's Attachments property at the moment of the read.
        /// </summary>
        public C_EmailMessageTemplate EmailMessageTemplate
        {
            get
            {
                C_EmailMessageTemplate emailMessageTemplate = new C_EmailMessageTemplate(
                    this.textBoxFrom.Text,
                    this.textBoxTo.Text,
                    this.textBoxSubject.Text,
                    this.textBoxBody.Text,
                    this.textBoxCc.Text,
                    this.textBoxBcc.Text);
                
                emailMessageTemplate.Attachments = this.c_AttachmentPanelButtons.c_AttachmentsPanel.Attachments;
                
                return emailMessageTemplate;
            }
            set
            {
                // A null template blanks every box, which then leads into the sender default
                // below.
                if (value != null)
                {
                    this.textBoxFrom.Text = value.EmailFrom;
                    this.textBoxTo.Text = value.EmailTo;
                    this.textBoxCc.Text = value.EmailCc;
                    this.textBoxBcc.Text = value.EmailBcc;
                    this.textBoxSubject.Text = value.Subject;
                    this.textBoxBody.Text = value.Body;
                }
                else
                {
                    this.textBoxFrom.Text = null;
                    this.textBoxTo.Text = null;
                    this.textBoxCc.Text = null;
                    this.textBoxBcc.Text = null;
                    this.textBoxSubject.Text = null;
                    this.textBoxBody.Text = null;
                }
                if (string.IsNullOrEmpty(this.textBoxFrom.Text))
                {
                    try
                    {
                        MailAddress mailAddress = new MailAddress(_processSettings.TargetSettings.SmtpOptions.UserName);
                        this.textBoxFrom.Text = mailAddress.Address;
                    }
                    catch
                    {
                        try
                        {
                            string emailDomain = _processSettings.TargetSettings.SmtpOptions.Host;
                            emailDomain = emailDomain.Substring(emailDomain.IndexOf('.') + 1);
                            this.textBoxFrom.Text = _processSettings.TargetSettings.SmtpOptions.UserName + '@' + emailDomain;
                        }
                        catch
                        {
                        }
                    }
                }
                // From, Cc and Bcc join the suggestion lists here; To is added only when the form
                // closes.
                _autoCompletteEmailFrom.Add(this.textBoxFrom.Text);
                _autoCompletteEmailTo.Add(this.textBoxCc.Text);
                _autoCompletteEmailTo.Add(this.textBoxBcc.Text);
            }
        }
        #endregion EmailMessageTemplate
        #region ClipboardIndex
        /// <summary>
        /// Number used in the name of the next pasted image; AddAttachmentFromClipboard increments
        /// it after each paste, so from 0 the names run Image0.jpg, Image1.jpg and so on.
        /// </summary>
        private int _clipboardIndex;
        public int ClipboardIndex
        {
            get
            {
                return _clipboardIndex;
            }
            set
            {
                _clipboardIndex = value;
            }
        }
        #endregion ClipboardIndex
        #region Attachments
        /// <summary>
        /// Passes straight through to the attachment panel, the same list the template getter and
        /// CreateMessage use.
        /// </summary>
        public List<Attachment> Attachments
        {
            get
            {
                return this.c_AttachmentPanelButtons.c_AttachmentsPanel.Attachments;
            }
            set
            {
                this.c_AttachmentPanelButtons.c_AttachmentsPanel.Attachments = value;
            }
        }
        #endregion
        #region MailMessage
        /// <summary>
        /// Set by SendMessage only when the message was built; a failed build leaves the earlier
        /// value in place.
        /// </summary>
        private MailMessage _mailMessage;

        public MailMessage MailMessage
        {
            get { return _mailMessage; }
            set 
            { 
                _mailMessage = value;
            }
        }
        #endregion MailMessage
        #region buttonSend_Click
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Edit mode builds no message. OK closes the dialog in Edit mode and, in Send mode, once
            // the message is built; the caller then reads EmailMessageTemplate or MailMessage.
            switch (_messageMode)
            {
                case MessageModeEnum.Edit:
                    this.DialogResult = DialogResult.OK;
                    break;
                default:
                    SendMessage();
                    break;
            }
        }

        /// <summary>
        /// The wait cursor is set and DoEvents runs so the cursor change is painted before the
        /// message is built. Setting DialogResult to OK closes a modal dialog; on an exception
        /// neither MailMessage nor DialogResult changes, and the cursor is restored either way.
        /// </summary>
        private void SendMessage()
        {
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();
            try
            {
                try
                {
                    // Reading EmailMessageTemplate here takes the attachment list from the panel
                    // at the moment of sending.
                    MailMessage = CreateMessage(EmailMessageTemplate);
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // The window stays open, so the address named in the error can be corrected.
                C_Exception.ShowException(ex, true);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion buttonSend_Click
        private void DisposeAttachments()
        {
        }
        #region SplitEmail

        private string SplitEmail(string name, string email)
        {
            return '"' + name + "\" <" + email + ">"; 
        }
        #endregion
        #region CreateMessage
        /// <summary>
        /// The sender comes from the template, but the recipients, subject and body are read from
        /// the boxes directly; both read the same controls at the same moment. UTF-8 is used for
        /// the body, the subject and the recipients' display names, and the body is sent as plain
        /// text.
        /// </summary>
        private MailMessage CreateMessage(C_EmailMessageTemplate emailMessageTemplate)
        {
            MailMessage message = null;
            try
            {
                Encoding encoding = Encoding.UTF8;
                string messageBody = textBoxBody.Text;
                List<Attachment> messageAttachments = new List<Attachment>();
                message = new MailMessage();
                // MailAddress throws for an empty or malformed sender; the exception reaches
                // SendMessage, which shows it.
                message.From = new MailAddress(
                    emailMessageTemplate.EmailFrom
                    );
                SetMailAddresses(this.textBoxTo, message.To, encoding);
                SetMailAddresses(this.textBoxCc, message.CC, encoding);
                SetMailAddresses(this.textBoxBcc, message.Bcc, encoding);
                message.BodyEncoding = encoding;
                message.SubjectEncoding = message.BodyEncoding;
                message.Subject = this.textBoxSubject.Text;
                // A clipboard image is written into its MemoryStream by Image.Save, which leaves
                // the stream positioned at its end, and a stream read before may also be left at
                // its end, so each stream is rewound before it goes into the message. The message
                // then shares these Attachment objects with the panel, so disposing the message
                // also disposes them.
                foreach (Attachment noResizeAttachment in emailMessageTemplate.Attachments)
                {
                    if (noResizeAttachment.ContentStream != null)
                    {
                        // auf Anfang zurücksetzen.
                        noResizeAttachment.ContentStream.Position = 0;
                    }
                    message.Attachments.Add(noResizeAttachment);
                }
                message.Body = messageBody;
                message.IsBodyHtml = false;
            }
            catch (Exception)
            {
                throw;
            }
            return message;
        }
        /// <summary>
        /// Empty text adds nothing and leaves the box untouched. Otherwise repeated separators are
        /// collapsed and the cleaned text is written back into the box. The loops are needed
        /// because one Replace is not enough: ";;;" becomes ";;" on the first pass and ";" on the
        /// second. The text is then trimmed and split by C_EmailAddressParser.
        /// </summary>
        private void SetMailAddresses(Control fromControl, MailAddressCollection addresses, Encoding encoding)
        {
            if (!string.IsNullOrEmpty(fromControl.Text))
            {
                while (fromControl.Text.Contains(",,"))
                {
                	fromControl.Text = fromControl.Text.Replace(",,", ",");
                }
                while(fromControl.Text.Contains(";;"))
                {
                	fromControl.Text = fromControl.Text.Replace(";;", ";");
                }
                fromControl.Text = fromControl.Text.Trim();
                List<string> wordsList = C_EmailAddressParser.Parse(fromControl.Text);
                foreach (string targetMailAddress in wordsList)
                {
                    try
                    {
                        // Commas, semicolons and spaces are stripped from both ends of each entry;
                        // the address is then rebuilt with the given encoding so that its display
                        // name is encoded as UTF-8.
                        MailAddress mailAddress = new MailAddress(targetMailAddress.Trim(new char[] { ',', ';', ' ' }));
                        addresses.Add(new MailAddress(mailAddress.Address, mailAddress.DisplayName, encoding));
                    }
                    catch (Exception ex)
                    {
                        // The first bad entry stops the loop with the localized BadEmailAddress
                        // text formatted with the raw entry, and the parse error is kept as the
                        // inner exception; addresses already added stay in the collection.
                        Exception ex2 = new Exception(string.Format(C_Localization.GetResouceString("BadEmailAddress"), targetMailAddress), ex);
                        throw ex2;
                    }
                }
            }
        }
        /// <summary>
        /// The dialog allows several files; Cancel does nothing.
        /// </summary>
        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string[] fileNames = openFileDialog.FileNames;
                    AttachFiles(fileNames);
                }
                catch (Exception ex)
                {
                    C_Exception.ShowException(ex, true);
                }
            }
        }
        /// <summary>
        /// Preview is switched on before any file is added, and each file is attached on its own;
        /// AttachFile catches its own errors, so one failing file shows a message and the rest are
        /// still attached.
        /// </summary>
        public void AttachFiles(string[] fileNames)
        {
            this.c_AttachmentPanelButtons.checkBoxPreview.Checked = true;
            foreach (string fileName in fileNames)
            {
                AttachFile(fileName);
            }
        }

        public void AttachFile(string fileName)
        {
            try
            {
                // The media type is looked up from the file name through C_MimeType and passed to
                // the Attachment.
                string type = C_MimeType.GetMIMEType(fileName);
                Attachment mailAttachment = new Attachment(fileName, type);
                AddAttachment(mailAttachment);
            }
            catch (Exception ex)
            {
                C_Exception.ShowException(ex, true);
            }
        }

        /// <summary>
        /// Checking the preview box fires checkBoxPreview_CheckedChanged, but only if it was
        /// unchecked, which turns preview on in the panel. The button strip is shown only while the
        /// list holds at least one attachment.
        /// </summary>
        public void AddAttachment(Attachment attachment)
        {
            this.c_AttachmentPanelButtons.checkBoxPreview.Checked = true;
            this.c_AttachmentPanelButtons.c_AttachmentsPanel.AddFromAttachment(attachment, true);
            this.c_AttachmentPanelButtons.Visible =
                (this.c_AttachmentPanelButtons.c_AttachmentsPanel.Attachments.Count > 0);
        }
        private void checkBoxPreview_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the panel's Preview in step with the checkbox; wired up in
            // InitializeComponent.
            this.c_AttachmentPanelButtons.c_AttachmentsPanel.Preview = this.c_AttachmentPanelButtons.checkBoxPreview.Checked;
        }
        #endregion CreateMessage
        #region buttonRecipient_Click
        private void buttonRecipient_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonRecipient_Click
        #region buttonTo_Click
        private void buttonTo_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonTo_Click
        #region comboBoxTo_TextChanged
        private void comboBoxTo_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion comboBoxTo_TextChanged
        #region linkLabelBcc_LinkClicked
        private void linkLabelBcc_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click flips the Cc/Bcc panel between shown and hidden.
            ShowHideBcc(!this.panelBcc.Visible);
        }
        #endregion linkLabelBcc_LinkClicked
        #region buttonCc_Click
        private void buttonCc_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonCc_Click
        #region buttonAddCc_Click
        private void buttonAddCc_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonAddCc_Click
        #region buttonAddBcc_Click
        private void buttonAddBcc_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonAddBcc_Click
        #region buttonBcc_Click
        private void buttonBcc_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonBcc_Click
        #region textBoxTo_TextChanged
        private void textBoxTo_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion textBoxTo_TextChanged
        #region textBoxCc_TextChanged
        private void textBoxCc_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion textBoxCc_TextChanged
        #region textBoxBcc_TextChanged
        private void textBoxBcc_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion textBoxBcc_TextChanged
        #region textBoxSubject_TextChanged
        private void textBoxSubject_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion textBoxSubject_TextChanged
        #region FormMessage_FormClosing
        private void FormMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, Cancel included, so the typed addresses and subject are saved
            // whether or not a message was built.
            SaveAutoComplette();
        }
        #endregion FormMessage_FormClosing
        #region SaveAutoComplette
        /// <summary>
        /// Each box's current text is added to its collection before the collection is written to
        /// its XML file under DataPath; Cc and Bcc go into the To list, so they are offered as To
        /// suggestions the next time the form opens.
        /// </summary>
        private void SaveAutoComplette()
        {
            _autoCompletteEmailFrom.Add(this.textBoxFrom.Text);
            C_Serialization.SaveAutoCompletteStringCollection(_autoCompletteEmailFrom, System.IO.Path.Combine(_processSettings.DataPath, _emailFromFileName));
            _autoCompletteEmailTo.Add(this.textBoxTo.Text);
            _autoCompletteEmailTo.Add(this.textBoxCc.Text);
            _autoCompletteEmailTo.Add(this.textBoxBcc.Text);
            C_Serialization.SaveAutoCompletteStringCollection(_autoCompletteEmailTo, System.IO.Path.Combine(_processSettings.DataPath, _emailToFileName));
            _autoCompletteEmailSubject.Add(this.textBoxSubject.Text);
            C_Serialization.SaveAutoCompletteStringCollection(_autoCompletteEmailSubject, System.IO.Path.Combine(_processSettings.DataPath, _emailSubjectFileName));
        }
        #endregion SaveAutoComplette
        #region buttonSource_Click
        private void buttonSource_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonSource_Click
        #region contextMenuStripMessage_Opening
        private void contextMenuStripMessage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
        #endregion contextMenuStripMessage_Opening
        #region editHtmlSourceToolStripMenuItem_Click
        private void editHtmlSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion editHtmlSourceToolStripMenuItem_Click
        #region buttonCancel_Click
        private bool forceClose;
        /// <summary>
        /// buttonCancel carries DialogResult.Cancel and is the form's CancelButton, so Escape
        /// clicks it as well; Close still raises FormClosing, which saves the autocomplete lists.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            forceClose = true;
            this.Close();
        }

        #endregion buttonCancel_Click
        #region c_HtmlEditor_Load
        private void c_HtmlEditor_Load(object sender, EventArgs e)
        {
        }
        #endregion c_HtmlEditor_Load
        #region checkBoxAll_CheckedChanged
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            // The cast in the foreach requires every control in the attachments panel to be a
            // C_Attachment; any other child would throw InvalidCastException.
            foreach (C_Attachment attachmentOfPanel in this.c_AttachmentPanelButtons.c_AttachmentsPanel.Controls)
            {
                attachmentOfPanel.checkBoxAttachment.Checked = this.c_AttachmentPanelButtons.checkBoxAll.Checked;
            }
        }
        #endregion checkBoxAll_CheckedChanged
        #region buttonSaveAttachment_Click
        private void buttonSaveAttachment_Click(object sender, EventArgs e)
        {
        }
        #endregion buttonSaveAttachment_Click
        #region pasteToolStripMenuItem_Click
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing unless the clipboard holds an image. The image is re-encoded as JPEG into a
        /// MemoryStream that is handed to the Attachment and not disposed here, since the stream
        /// has to stay readable until the message is sent; the Image itself is disposed once saved.
        /// With ClipboardIndex 2 the attachment is named Image2.jpg and the index becomes 3.
        /// </summary>
        private void AddAttachmentFromClipboard()
        {
            Attachment attachment = null;
            if (Clipboard.ContainsImage())
            {
                MemoryStream stream = new MemoryStream();
                using (Image image = Clipboard.GetImage())
                {
                    image.Save(stream, ImageFormat.Jpeg);
                }
                attachment = new Attachment(stream, "Image" + ClipboardIndex.ToString() + ".jpg", "image/jpeg");
                this.ClipboardIndex++;
                AddAttachment(attachment);
            }
        }
        #endregion pasteToolStripMenuItem_Click
        #region toolStripMenuItemPaste_Click
        /// <summary>
        /// The menu belongs to the bottom panel, so right-clicking there pastes a clipboard image
        /// as an attachment.
        /// </summary>
        private void toolStripMenuItemPaste_Click(object sender, EventArgs e)
        {
            AddAttachmentFromClipboard();
        }
        #endregion toolStripMenuItemPaste_Click
        #region FormMessage_FormClosed
        private void FormMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        #endregion FormMessage_FormClosed
        #region panelMessage_DragDrop
        /// <summary>
        /// Shared by panelMessage, panelBottom and buttonInsert; only drops that DragEnter accepted
        /// reach it, and a file list is attached through AttachFiles.
        /// </summary>
        private void panelMessage_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])(e.Data.GetData(DataFormats.FileDrop));
                AttachFiles(fileNames);
            }
            if (e.Data.GetDataPresent(typeof(String)))
            {
                String text = (String)e.Data.GetData(typeof(String));
                switch (e.Effect)
                {
                    case DragDropEffects.Copy:
                        break;
                    default:
                        break;
                }
            }
        }

        private void panelMessage_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; any other data keeps the None effect, so the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
        }

        private void c_HtmlEditor_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(String)))
            {
                String text = (String)e.Data.GetData(typeof(String));
                switch (e.Effect)
                {
                    case DragDropEffects.Copy:
                        break;
                    default:
                        break;
                }
            }
        }

        private void c_HtmlEditor_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Copy;
        }
        #endregion panelMessage_DragDrop
        #region c_AttachmentPanelButtons_Load
        private void c_AttachmentPanelButtons_Load(object sender, EventArgs e)
        {

        }
        #endregion c_AttachmentPanelButtons_Load

        private void comboBoxTemplate_DropDown(object sender, EventArgs e)
        {
        }

        private void comboBoxTemplate_DropDownClosed(object sender, EventArgs e)
        {
        }

        #region FormMessage_KeyDown
        /// <summary>
        /// The two shortcuts are checked separately and each runs the same paste; with no image on
        /// the clipboard nothing happens.
        /// </summary>
        private void FormMessage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.V)
                AddAttachmentFromClipboard();
            if (e.Shift && e.KeyCode == Keys.Insert)
                AddAttachmentFromClipboard();
        }
        #endregion FormMessage_KeyDown
        #region timerPasteImage_Tick
        private void timerPasteImage_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms and, outside Edit mode, shows the paste button only while the
            // clipboard holds an image.
            this.buttonPasteImage.Visible = _messageMode != MessageModeEnum.Edit && Clipboard.ContainsImage();
        }
        #endregion timerPasteImage_Tick
        #region buttonPasteImage_Click
        private void buttonPasteImage_Click(object sender, EventArgs e)
        {
            this.AddAttachmentFromClipboard();
        }
        #endregion buttonPasteImage_Click

        private void FormMessage_VisibleChanged(object sender, EventArgs e)
        {
            // The timer starts enabled from InitializeComponent; tying it to Visible stops the
            // clipboard polling while the form is hidden.
            this.timerPasteImage.Enabled = this.Visible;
        }

        private void c_AttachmentPanelButtons_Load_1(object sender, EventArgs e)
        {
        }
    }
}
