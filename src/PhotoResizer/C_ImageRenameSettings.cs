/*
 * Holds the naming options that C_ImageRename applies to each target file: a template filled with
 * Exif data and placeholders, a prefix and a postfix around the name, and a starting sequence
 * number. The class is serializable so it can be stored with the other settings.
 */
using System;

namespace PhotoResizer
{
    [Serializable]
    public class C_ImageRenameSettings
    {
        

        public C_ImageRenameSettings()
        {

        }

        private string _renameTemplate;
        private string _prefix;
        private string _postfix;
        /// <summary>
        /// Sequence numbering starts at 1 unless set otherwise.
        /// </summary>
        private int _startSequence = 1;

        /// <summary>
        /// Null by default; Rename then adds nothing in front of the name.
        /// </summary>
        public string Prefix
        {
            get
            {
                return _prefix;
            }
            set
            {
                _prefix = value;
            }
        }
        public string Postfix
        {
            get
            {
                return _postfix;
            }
            set
            {
                _postfix = value;
            }
        }

  
        

        public string RenameTemplate
        {
            get
            {
                return _renameTemplate;
            }
            set
            {
                _renameTemplate = value;
            }
        }
        public int StartSequence
        {
            get
            {
                return _startSequence;
            }
            set
            {
                _startSequence = value;
            }
        }
}
}
