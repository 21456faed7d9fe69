/*
 * Bundles a batch's inputs, namely the recipe and its own copy of the file list, with the outputs
 * that processing fills in: target file names, clipboard images, mail attachments and exceptions.
 * The output lists are created empty and have no setters, so code adds to them in place. Cancel is
 * a plain flag, read and written through its property.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net.Mail;
using System.Threading;

namespace PhotoResizer
{
    /// <summary>
    /// What one batch carries from the panel to its worker and back.
    /// </summary>
    public class C_ProcessData
    {
        #region Local Variables
        /// <summary>
        /// Captured from whichever thread constructs the object, since field initializers run as
        /// part of construction.
        /// </summary>
        private CultureInfo _culture = Thread.CurrentThread.CurrentUICulture;
        private C_ProcessSettings _processSettings;
        private List<string> _fileNames;
        private List<string> _targetFileNames = new List<string>();
        private C_TransformFileParameters _transformFileParameters;
        private List<Image> _clipboradImages = new List<Image>();
        private List<Attachment> _attachments = new List<Attachment>();
        private List<Exception> _exceptions = new List<Exception>();
        private bool _cancel;
        #endregion
        #region Constructor
        public C_ProcessData(C_ProcessSettings processSettings, List<string> fileNames)
        {
            _processSettings = processSettings;
            // Copied so that later changes to the caller's list don't alter the batch; a null list
            // makes the List constructor throw ArgumentNullException.
            _fileNames = new List<string>(fileNames);
        }
        #endregion
        #region Properties
        /// <summary>
        /// The panel's culture, copied to the worker thread.
        /// </summary>
        public CultureInfo Culture
        {
            get { return _culture; }
            set { _culture = value; }
        }
        public C_ProcessSettings ProcessSettings
        {
            get { return _processSettings; }
        }
        public List<string> FileNames
        {
            get { return _fileNames; }
        }
        public List<string> TargetFileNames
        {
            get { return _targetFileNames; }
        }

        /// <summary>
        /// The parameters of the last processed file.
        /// </summary>
        public C_TransformFileParameters TransformFileParameters
        {
            get { return _transformFileParameters; }
            set { _transformFileParameters = value; }
        }
        public List<Image> ClipboradImages
        {
            get { return _clipboradImages; }
        }
        public List<Attachment> Attachments
        {
            get { return _attachments; }
        }
        public List<Exception> Exceptions
        {
            get { return _exceptions; }
        }
        /// <summary>
        /// Nothing in this class acts on the flag; it only carries the request from whoever sets it
        /// to whoever checks it.
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
        #endregion
    }
}
