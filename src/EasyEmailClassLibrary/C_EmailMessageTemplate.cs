/*
 * Holds a message's From, To, Cc, Bcc, subject and body as plain strings, plus an attachment list
 * that XmlSerializer leaves out; the class has no logic beyond storing what it is given.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Xml.Serialization;

namespace EasyEmailClassLibrary
{
    /// <summary>
    /// The addresses, subject and body an e-mail target starts from. Attachments belong to one
    /// message only and are not saved with the settings.
    /// </summary>
    [Serializable]
    public class C_EmailMessageTemplate
    {
        private string _emailFrom;
        private string _emailTo;
        private string _emailCc;
        private string _emailBcc;
        private string _subject;
        private string _body;
        /// <summary>
        /// Starts empty, so a default-built or deserialized template never hands out a null list,
        /// though the setter accepts null.
        /// </summary>
        private List<Attachment> _attachments = new List<Attachment>();

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild a template.
        /// </summary>
        public C_EmailMessageTemplate()
        {
        }

        /// <summary>
        /// The parameter order differs from the property order: subject and body come before Cc and
        /// Bcc.
        /// </summary>
        public C_EmailMessageTemplate(string emailFrom, string emailTo, string subject, string body, string emailCc, string emailBcc)
        {
            _emailFrom = emailFrom;
            _emailTo = emailTo;
            _subject = subject;
            _body = body;
            _emailCc = emailCc;
            _emailBcc = emailBcc;
        }

        public string EmailFrom
        {
            get { return _emailFrom; }
            set { _emailFrom = value; }
        }
        public string EmailTo
        {
            get { return _emailTo; }
            set { _emailTo = value; }
        }
        public string EmailCc
        {
            get { return _emailCc; }
            set { _emailCc = value; }
        }
        public string EmailBcc
        {
            get { return _emailBcc; }
            set { _emailBcc = value; }
        }
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }
        /// <summary>
        /// A template read back from XML therefore holds the empty list from the field initializer.
        /// </summary>
        [XmlIgnore]
        public List<Attachment> Attachments
        {
            get { return _attachments; }
            set { _attachments = value; }
        }
    }
}
