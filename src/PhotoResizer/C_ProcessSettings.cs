/*
 * Defines one panel's serializable recipe: C_ProcessSettings groups source, target and image
 * settings, and the target in turn holds FTP, SMTP and e-mail template settings. Each field starts
 * with a default from its initializer. XmlSerializer builds objects through the parameterless
 * constructor and sets only the elements present, so a saved file that lacks an element keeps that
 * default. AppMode and DataPath are marked XmlIgnore, so ToXml writes neither.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using EasyEmailClassLibrary;

namespace PhotoResizer
{
    /// <summary>
    /// One panel's recipe: where the photos come from, what is done to them and where they go.
    /// Saved by the panel as ResizeSettings_&lt;index&gt;.XML in DataPath.
    /// </summary>
    [Serializable]
    public class C_ProcessSettings
    {
        #region Local Variables
        /// <summary>
        /// Stays null under the parameterless constructor until the XML or a caller sets it.
        /// </summary>
        private string _title;
        /// <summary>
        /// The sections are created eagerly, so a new recipe never has a null section; loading XML
        /// may replace them with the objects it reads.
        /// </summary>
        private C_SourceSettings _sourceSettings = new C_SourceSettings();
        private C_TargetSettings _targetSettings = new C_TargetSettings();
        private C_ImageSettings _imageSettings = new C_ImageSettings();
        /// <summary>
        /// Starts at TrialExpired, and because it is not serialized, a loaded recipe starts there
        /// too until the mode is assigned.
        /// </summary>
        private FormMain.AppModeEnum _appMode = FormMain.AppModeEnum.TrialExpired;
        #endregion
        #region Constructor
        /// <summary>
        /// For XmlSerializer.
        /// </summary>
        public C_ProcessSettings()
        {
        }

        /// <summary>
        /// A new panel's recipe; its title names its target.
        /// </summary>
        public C_ProcessSettings(C_ResizePanel panel)
        {
            // TargetCaption is also what GetTargetName returns for Folder, the default target
            // type, so a new recipe's title agrees with its target.
            _title = Properties.Resources.TargetCaption;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Serialized with the rest, so a title set later survives saving and reloading.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public C_SourceSettings SourceSettings
        {
            get { return _sourceSettings; }
            set { _sourceSettings = value; }
        }
        public C_TargetSettings TargetSettings
        {
            get { return _targetSettings; }
            set { _targetSettings = value; }
        }
        public C_ImageSettings ImageSettings
        {
            get { return _imageSettings; }
            set { _imageSettings = value; }
        }

        /// <summary>
        /// Set by the panel before each batch from the main window's mode.
        /// </summary>
        [XmlIgnore]
        public FormMain.AppModeEnum AppMode
        {
            get { return _appMode; }
            set { _appMode = value; }
        }

        /// <summary>
        /// This user's settings folder for the program.
        /// </summary>
        [XmlIgnore]
        public string DataPath
        {
            // Recomputed on each read from the roaming application-data folder plus the assembly's
            // company and product names; Path.Combine does not create the folder, so code that
            // writes there must create it.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName, Application.ProductName); }
        }
        #endregion
        #region Implementation
        public string ToXml()
        {
            // Delegates to C_Serialization; the XmlIgnore members AppMode and DataPath are left
            // out.
            return C_Serialization.Serialize(this);
        }

        /// <summary>
        /// The title a recipe gets for a target type: the resource naming that target.
        /// </summary>
        public static string GetTargetName(C_TargetSettings.TargetTypeEnum targetType)
        {
            // Folder, ImageList and Printer have no case of their own and fall to default, so
            // GetTargetName(TargetTypeEnum.Printer) returns the TargetCaption text.
            switch (targetType)
            {
                case C_TargetSettings.TargetTypeEnum.Ftp:
                    return Properties.Resources.NameFtp;
                case C_TargetSettings.TargetTypeEnum.Email:
                    return Properties.Resources.NameEmail;
                case C_TargetSettings.TargetTypeEnum.Clipboard:
                    return Properties.Resources.NameClipboard;
                case C_TargetSettings.TargetTypeEnum.Facebook:
                    return Properties.Resources.NameFacebook;
                default:
                    return Properties.Resources.TargetCaption;
            }
        }
        #endregion
    }

    /// <summary>
    /// Where the photos of a batch come from.
    /// </summary>
    [Serializable]
    public class C_SourceSettings
    {
        public enum SourceTypeEnum
        {
            /// <summary>
            /// This is the only member, so XML naming any other source type fails to load.
            /// </summary>
            Folder
        }

        #region Local Variables
        private SourceTypeEnum _sourceType = SourceTypeEnum.Folder;
        private bool _askBeforeStart;
        private bool _showPreviewWindow;
        /// <summary>
        /// RememberLastFolder is the only source flag that defaults to true.
        /// </summary>
        private bool _rememberLastFolder = true;
        /// <summary>
        /// Evaluated on every construction, deserializing included, as the user's Pictures folder,
        /// then replaced if the XML holds a value; FileMask defaults to JPEG files only.
        /// </summary>
        private string _rootUri = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
        private string _fileMask = "*.jpg";
        private bool _includeSubdirectories;
        private bool _enableFileChecker;
        #endregion
        #region Properties
        public SourceTypeEnum SourceType
        {
            get { return _sourceType; }
            set { _sourceType = value; }
        }
        public bool AskBeforeStart
        {
            get { return _askBeforeStart; }
            set { _askBeforeStart = value; }
        }
        public bool ShowPreviewWindow
        {
            get { return _showPreviewWindow; }
            set { _showPreviewWindow = value; }
        }
        public bool RememberLastFolder
        {
            get { return _rememberLastFolder; }
            set { _rememberLastFolder = value; }
        }
        public string RootUri
        {
            get { return _rootUri; }
            set { _rootUri = value; }
        }
        public string FileMask
        {
            get { return _fileMask; }
            set { _fileMask = value; }
        }
        public bool IncludeSubdirectories
        {
            get { return _includeSubdirectories; }
            set { _includeSubdirectories = value; }
        }

        /// <summary>
        /// Watch the source folder and process the photos that appear in it.
        /// </summary>
        public bool EnableFileChecker
        {
            get { return _enableFileChecker; }
            set { _enableFileChecker = value; }
        }
        #endregion
    }

    /// <summary>
    /// Where the processed photos go.
    /// </summary>
    [Serializable]
    public class C_TargetSettings
    {
        /// <summary>
        /// XmlSerializer writes enum values by member name, so renaming a member makes saved
        /// recipes that use it fail to load, while reordering members does not.
        /// </summary>
        public enum TargetTypeEnum
        {
            Folder,
            Ftp,
            Email,
            ImageList,
            Printer,
            Clipboard,
            Facebook
        }

        public enum FacebookModeEnum
        {
            DefaultAlbum,
            AskForAlbum,
            AppDefault,
            AddToFeed
        }

        #region Local Variables
        private TargetTypeEnum _targetType = TargetTypeEnum.Folder;
        /// <summary>
        /// New targets ask for an album rather than using a default one.
        /// </summary>
        private FacebookModeEnum _facebookMode = FacebookModeEnum.AskForAlbum;
        private string _facebookAlbumName;
        private bool _facebookAddComment;
        /// <summary>
        /// Defaults to a "Resized" subfolder of the Pictures folder, which keeps output apart from
        /// the source folder's default.
        /// </summary>
        private string _rootUri = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Resized");
        private bool _showTargetFolder;
        private bool _overwrite;
        private bool _askOverwrite;
        /// <summary>
        /// KeepExif and ClipboardNotify are the target flags that default to true; the other
        /// booleans start false.
        /// </summary>
        private bool _keepExif = true;
        private bool _moveFile;
        private bool _clipboardNotify = true;
        private C_FtpSettings _ftpSettings = new C_FtpSettings();
        private C_SmtpOptions _smtpOptions = new C_SmtpOptions();
        /// <summary>
        /// All six values are null, which is equivalent to the parameterless constructor; the
        /// attachment list starts empty.
        /// </summary>
        private C_EmailMessageTemplate _emailMessageTemplate = new C_EmailMessageTemplate(null, null, null, null, null, null);
        #endregion
        #region Properties
        public TargetTypeEnum TargetType
        {
            get { return _targetType; }
            set { _targetType = value; }
        }
        public FacebookModeEnum FacebookMode
        {
            get { return _facebookMode; }
            set { _facebookMode = value; }
        }
        public string FacebookAlbumName
        {
            get { return _facebookAlbumName; }
            set { _facebookAlbumName = value; }
        }

        /// <summary>
        /// Ask for a caption for each photo.
        /// </summary>
        public bool FacebookAddComment
        {
            get { return _facebookAddComment; }
            set { _facebookAddComment = value; }
        }
        public string RootUri
        {
            get { return _rootUri; }
            set { _rootUri = value; }
        }
        public bool ShowTargetFolder
        {
            get { return _showTargetFolder; }
            set { _showTargetFolder = value; }
        }
        public bool Overwrite
        {
            get { return _overwrite; }
            set { _overwrite = value; }
        }
        public bool AskOverwrite
        {
            get { return _askOverwrite; }
            set { _askOverwrite = value; }
        }
        public bool KeepExif
        {
            get { return _keepExif; }
            set { _keepExif = value; }
        }
        public bool MoveFile
        {
            get { return _moveFile; }
            set { _moveFile = value; }
        }
        public bool ClipboardNotify
        {
            get { return _clipboardNotify; }
            set { _clipboardNotify = value; }
        }
        public C_FtpSettings FtpSettings
        {
            get { return _ftpSettings; }
            set { _ftpSettings = value; }
        }
        public C_SmtpOptions SmtpOptions
        {
            get { return _smtpOptions; }
            set { _smtpOptions = value; }
        }
        public C_EmailMessageTemplate EmailMessageTemplate
        {
            get { return _emailMessageTemplate; }
            set { _emailMessageTemplate = value; }
        }
        #endregion
    }

    /// <summary>
    /// The FTP server of an FTP target: FtpUrl is the folder the photos go to, ending in '/'.
    /// </summary>
    [Serializable]
    public class C_FtpSettings
    {
        /// <summary>
        /// C_Ftp trims a trailing '/' before appending, so a remote name "a.jpg" lands in this
        /// folder whether or not the URL ends in a slash. MakeDirectory expects its url to start
        /// with this one, since it strips that many characters before splitting the rest into
        /// folders.
        /// </summary>
        private string _ftpUrl = "ftp://127.0.0.1/";
        /// <summary>
        /// When UserName or Password is null, C_Ftp's requests log in as "anonymous" with an empty
        /// password.
        /// </summary>
        private string _userName;
        private string _password;

        public string FtpUrl
        {
            get { return _ftpUrl; }
            set { _ftpUrl = value; }
        }
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }

    /// <summary>
    /// The SMTP server of an e-mail target. Password holds what C_AesEncryption.Encrypt gives.
    /// </summary>
    [Serializable]
    public class C_SmtpOptions
    {
        private string _host = "127.0.0.1";
        /// <summary>
        /// 25 is the standard SMTP port, paired here with EnableSsl off by default.
        /// </summary>
        private int _port = 25;
        private bool _enableSsl;
        private string _userName;
        private string _password;

        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }
        public bool EnableSsl
        {
            get { return _enableSsl; }
            set { _enableSsl = value; }
        }
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }
}
