/*
 * Lists a message's attachments as check boxes beneath an "All" and a "Preview" check box, with
 * optional thumbnails for images. C_AttachmentPanelButtons docks that button row above a
 * C_AttachmentsPanel and passes its Preview and ReadOnly settings down to it. C_AttachmentsPanel
 * holds one C_Attachment per attachment, remembers the preview flag for controls added later, and
 * reads back only the checked attachments. Each C_Attachment builds its thumbnail once, when it is
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Mail;
using System.Windows.Forms;

namespace EasyEmailClassLibrary
{
    /// <summary>
    /// The attachments of a message with the "preview" and "all" check boxes above them.
    /// </summary>
    public class C_AttachmentPanelButtons : UserControl
    {
        public C_AttachmentsPanel c_AttachmentsPanel;
        public CheckBox checkBoxPreview;
        public CheckBox checkBoxAll;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private bool _readOnly;

        public C_AttachmentPanelButtons()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter reads the check box; the setter updates the check box and the inner panel,
        /// which reapplies the flag to every attachment already shown.
        /// </summary>
        public bool Preview
        {
            get { return checkBoxPreview.Checked; }
            set
            {
                checkBoxPreview.Checked = value;
                c_AttachmentsPanel.Preview = value;
            }
        }

        /// <summary>
        /// A read-only panel lets no attachment be unchecked.
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                // A disabled panel disables its child controls too, so no attachment check box can
                // be toggled while read-only.
                checkBoxAll.Enabled = !value;
                c_AttachmentsPanel.Enabled = !value;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Docked controls are laid out from the last added to the first, so the Top-docked button
        /// row, added last, is placed first and the Fill panel takes the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxPreview = new System.Windows.Forms.CheckBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.c_AttachmentsPanel = new EasyEmailClassLibrary.C_AttachmentsPanel();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.checkBoxAll);
            this.flowLayoutPanelButtons.Controls.Add(this.checkBoxPreview);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Checked = true;
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Text = "All";
            // 
            // checkBoxPreview
            // 
            this.checkBoxPreview.AutoSize = true;
            this.checkBoxPreview.Name = "checkBoxPreview";
            this.checkBoxPreview.Text = "Preview";
            // 
            // c_AttachmentsPanel
            // 
            this.c_AttachmentsPanel.AutoScroll = true;
            this.c_AttachmentsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c_AttachmentsPanel.Name = "c_AttachmentsPanel";
            // 
            // C_AttachmentPanelButtons
            // 
            this.Controls.Add(this.c_AttachmentsPanel);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Name = "C_AttachmentPanelButtons";
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// One C_Attachment control per attachment; only the checked ones are the message's.
    /// </summary>
    public class C_AttachmentsPanel : FlowLayoutPanel
    {
        private bool _preview;

        public C_AttachmentsPanel()
        {
            this.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.WrapContents = false;
        }

        /// <summary>
        /// The checked attachments; setting it shows the given ones, all checked.
        /// </summary>
        public List<Attachment> Attachments
        {
            // Builds a new list on each read, in display order, skipping unchecked entries: with
            // three attachments and the middle one unchecked, it returns the first and third.
            get
            {
                List<Attachment> attachments = new List<Attachment>();
                foreach (C_Attachment control in this.Controls)
                {
                    if (control.checkBoxAttachment.Checked)
                    {
                        attachments.Add(control.Attachment);
                    }
                }
                return attachments;
            }
            set
            {
                // Clearing first makes this a replacement rather than an append; a null value
                // throws in the foreach after the old controls are already gone.
                this.Controls.Clear();
                foreach (Attachment attachment in value)
                {
                    AddFromAttachment(attachment, true);
                }
            }
        }

        /// <summary>
        /// Show a thumbnail of each image attachment.
        /// </summary>
        public bool Preview
        {
            get { return _preview; }
            set
            {
                _preview = value;
                foreach (C_Attachment control in this.Controls)
                {
                    control.Preview = value;
                }
            }
        }

        public void AddFromAttachment(Attachment attachment, bool isChecked)
        {
            C_Attachment control = new C_Attachment(attachment);
            control.checkBoxAttachment.Checked = isChecked;
            control.Preview = _preview;
            this.Controls.Add(control);
        }
    }

    /// <summary>
    /// One attachment: a check box with its name and, for an image, a thumbnail.
    /// </summary>
    public class C_Attachment : UserControl
    {
        public CheckBox checkBoxAttachment;
        private PictureBox pictureBoxPreview;
        private Attachment _attachment;

        public C_Attachment(Attachment attachment)
        {
            InitializeComponent();
            _attachment = attachment;
            this.checkBoxAttachment.Text = attachment.Name;
            try
            {
                // Only image attachments with a stream get a thumbnail. The stream is rewound
                // before decoding and again afterwards, so a later reader starts at the beginning.
                // Any failure inside the try leaves the picture box without an image, so Preview
                // keeps it hidden.
                if (attachment.ContentType.MediaType.StartsWith("image/") && attachment.ContentStream != null)
                {
                    attachment.ContentStream.Position = 0;
                    using (Image image = Image.FromStream(attachment.ContentStream))
                    {
                        // The thumbnail is 100 pixels wide, with its height scaled by integer
                        // division: 4000×3000 gives 100×75, while 5000×20 gives 0, which Math.Max
                        // raises to 1.
                        pictureBoxPreview.Image = new Bitmap(image, 100, Math.Max(1, 100 * image.Height / image.Width));
                    }
                    attachment.ContentStream.Position = 0;
                }
            }
            catch { }
        }

        public Attachment Attachment
        {
            get { return _attachment; }
        }

        public bool Preview
        {
            set
            {
                // With the designer sizes, the height becomes 20 for the check box plus 100 when
                // the picture shows, so 120; otherwise it is 20.
                pictureBoxPreview.Visible = value && pictureBoxPreview.Image != null;
                this.Height = checkBoxAttachment.Height + (pictureBoxPreview.Visible ? pictureBoxPreview.Height : 0);
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.checkBoxAttachment = new System.Windows.Forms.CheckBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // checkBoxAttachment
            // 
            this.checkBoxAttachment.AutoEllipsis = true;
            this.checkBoxAttachment.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxAttachment.Name = "checkBoxAttachment";
            this.checkBoxAttachment.Size = new System.Drawing.Size(120, 20);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(120, 100);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.Visible = false;
            // 
            // C_Attachment
            // 
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.checkBoxAttachment);
            this.Name = "C_Attachment";
            this.Size = new System.Drawing.Size(124, 20);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
