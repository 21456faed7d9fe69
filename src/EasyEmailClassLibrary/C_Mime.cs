/*
 * Turns a raw e-mail message into a flat list of MIME parts, reads bodies and attachments from
 * them, and decodes header values. C_Mime decodes the bytes with its message encoding, splits the
 * text into CRLF lines and gives them to one root C_MimePart. It then copies that part's tree of
 * sub-parts into _mimeParts, which Body, BodyText, BodyHtml and Attachments scan on each read.
 * C_MimeProperty keeps one header value, replaces RFC 2047 encoded words in it with decoded text
 * while FullValue keeps the raw form, and splits content types into type and subtype. Two static
 * helpers decode RFC 2231 file names and HTML meta charsets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Mail;
using System.Web;

using ValviTro;

namespace EasyEmailClassLibrary
{
    public class C_Mime
    {
        /// <summary>
        /// Flat list of all parts, filled by AddMimePart; the body and attachment getters read only
        /// this list, not the part tree.
        /// </summary>
        List<C_MimePart> _mimeParts = new List<C_MimePart>();
        /// <summary>
        /// Rebuilt from scratch on every read of Attachments, so it holds only the result of the
        /// last read.
        /// </summary>
        List<Attachment> _attachments = new List<Attachment>();

        string _messageText;
        byte[] _messageSource;

        /// <summary>
        /// Parse turns bytes into text with this encoding, so after the parameterless constructor
        /// it must be set through MessageEncoding before Parse is called for a message that is not
        /// UTF-8.
        /// </summary>
        Encoding _messageEncoding = Encoding.UTF8;

        public string[] ContentTypes = { "text/plain", "text/html", "multipart/mixed", "multipart/alternative", "multipart/related" };

        public C_Mime()
        {

        }

        /// <summary>
        /// The encoding is stored before parsing because Parse reads _messageEncoding; Parse itself
        /// never sets MessageSource, so only this constructor fills it from the bytes.
        /// </summary>
        public C_Mime(byte[] messageSource, Encoding messageEncoding)
        {
            _messageSource = messageSource;
            _messageEncoding = messageEncoding;

            Parse(messageSource);
        }

        public void Parse(byte[] messageSource)
        {
            _messageText = _messageEncoding.GetString(messageSource);

            if (_messageText != null)
            {
                // Only CRLF separates lines; a bare LF stays inside a line.
                string[] lines = _messageText.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                // The root part starts at line index 0 and receives this object and the encoding;
                // its sub-parts come back through its MimeParts property.
                C_MimePart mimePart = new C_MimePart(this, lines, 0, _messageEncoding);

                AddMimePart(mimePart);
            }
        }

        /// <summary>
        /// will set MessageParts property and adds all parts here
        /// multipart can have multipart as subpart
        /// we need to add all mime part flat here
        /// </summary>
        /// <param name="mimePart"></param>
        private void AddMimePart(C_MimePart mimePart)
        {
            // The part is added before its children, so a multipart parent always precedes them;
            // e.g. a root holding A (which holds A1) and B yields root, A, A1, B.
            _mimeParts.Add(mimePart);

            foreach (C_MimePart subPart in mimePart.MimeParts)
            {
                AddMimePart(subPart);
            }
        }

        public Encoding MessageEncoding
        {
            set
            {
                _messageEncoding = value;
            }
            get
            {
                return _messageEncoding;
            }
        }

        /// <summary>
        /// Replacing the list changes what Body, BodyText, BodyHtml and Attachments see, since all
        /// of them read it; nothing rebuilds it from MessageSource.
        /// </summary>
        public List<C_MimePart> MimeParts
        {
            get
            {
                return _mimeParts;
            }
            set
            {
                _mimeParts = value;
            }
        }

        /// <summary>
        /// HTML wins whenever any part has non-empty HTML; plain text is returned only when the
        /// HTML is null or empty, and it may itself be null.
        /// </summary>
        public string Body
        {
            get
            {
                string html = BodyHtml;

                if (string.IsNullOrEmpty(html))
                {
                    return BodyText;
                }
                else
                {
                    return html;
                }
            }
        }

        /// <summary>
        /// Concatenates the bodytext entry of every part that has one, in list order; null when no
        /// part has it or there are no parts.
        /// </summary>
        public string BodyText
        {
            get
            {
                return GetMimeProperty("bodytext", true);
            }
        }

        /// <summary>
        /// Works like BodyText for the bodyhtml entry; two HTML parts come back joined with no
        /// separator.
        /// </summary>
        public string BodyHtml
        {
            get
            {
                return GetMimeProperty("bodyhtml", true);
            }
        }

        /// <summary>
        /// Setting this does not reparse; MimeParts keeps what the last Parse built.
        /// </summary>
        public byte[] MessageSource
        {
            set
            {
                _messageSource = value;
            }
            get
            {
                return _messageSource;
            }
        }

        /// <summary>
        /// Collects the non-null Attachment of each part in list order into a new list on each
        /// call, so changes made to a returned list are not kept.
        /// </summary>
        public List<Attachment> Attachments
        {
            get
            {
                _attachments = new List<Attachment>();

                foreach (C_MimePart part in MimeParts)
                {
                    if (part.Attachment != null)
                    {
                        _attachments.Add(part.Attachment);
                    }
                }

                return _attachments;
            }
        }

        /// <summary>
        /// With allWihtThisName false the first part whose Content has the key wins; with true, the
        /// values of all matching parts are appended in order. Concatenation starting from null
        /// turns the first match into a string, so null means no part matched; e.g. parts with
        /// bodytext "a" and "b" give "ab".
        /// </summary>
        private string GetMimeProperty(string propertyName, bool allWihtThisName = false)
        {
            string defaultProperty = null;

            // An empty part list gives null in both modes.
            if (_mimeParts.Count > 0)
            {
                foreach (C_MimePart mimePart in _mimeParts)
                {
                    if (mimePart.Content.ContainsKey(propertyName))
                    {
                        if (allWihtThisName == true)
                        {
                            defaultProperty += mimePart.Content[propertyName].Value;
                        }
                        else
                        {
                            return mimePart.Content[propertyName].Value;
                        }
                    }
                }
            }
            else
            {
                return null;
            }

            return defaultProperty;
        }

        /// <summary>
        /// Handles the charset''value form, so "utf-8''n%C3%A4me.txt" becomes "näme.txt". UrlDecode
        /// reads the bytes in the named charset and turns '+' into a space. A name starting with ''
        /// is returned unchanged, and a null name gives an empty string.
        /// </summary>
        public static String GetEncodedFileName(String fileName)
        {
            // Stays empty when decoding fails, such as for a null name or a charset name that
            // Encoding.GetEncoding does not know, because the catch below leaves it untouched.
            String result = String.Empty;

            try
            {
                int pos1 = fileName.IndexOf("''");

                // Only a "''" after at least one character counts; a form with a language tag such
                // as "utf-8'en'a%20b" has no "''" and comes back unchanged.
                if (pos1 > 0)
                {
                    String encoding = fileName.Substring(0, pos1);
                    // The text before "''" names the charset, e.g. "iso-8859-1''caf%E9.txt" gives
                    // "café.txt".
                    result += HttpUtility.UrlDecode(fileName.Substring(pos1 + 2), Encoding.GetEncoding(encoding));
                }
                else
                {
                    result += fileName;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Looks for a charset between a Content-Type mention and the next '&gt;', as in an HTML
        /// meta tag; UTF-8 is returned when none is found, when the bytes are null or when the name
        /// is unknown, because every exception is caught.
        /// </summary>
        public static Encoding GetHtmlEncoding(byte[] bytes)
        {
            Encoding htmlEncoding = Encoding.UTF8;

            try
            {
                // Only the first 512 bytes are read, decoded as UTF-8; a meta tag further in is
                // not seen.
                String header = Encoding.UTF8.GetString(bytes, 0, Math.Min(bytes.Length, 512));

                // search position of Content-Type property
                int pos1 = header.IndexOf("Content-Type", StringComparison.CurrentCultureIgnoreCase);
                if (pos1 >= 0)
                {
                    // Find property end - ">"
                    int pos2 = header.IndexOf(">", pos1, StringComparison.CurrentCultureIgnoreCase);
                    if (pos2 > pos1)
                    {
                        // Keeping only the text from Content-Type through the '>' stops the
                        // charset search from matching later tags.
                        header = header.Substring(pos1, pos2 - pos1 + 1);

                        // Find charset
                        int pos3 = header.IndexOf("charset=", StringComparison.CurrentCultureIgnoreCase);
                        // Find charset end symbol - ' ','"', '''', '?'
                        int pos4 = header.IndexOfAny(new Char[] { ' ', '"', '\'', '?' }, pos3 + 11 /*charset="*/);
                        if (pos4 > pos3)
                        {
                            // For content="text/html; charset=utf-8">, the end search starting 11
                            // past "charset=" stops at the closing quote and this cut gives
                            // "utf-8"; for charset="utf-8" the cut gives "\"utf-8" and the Trim
                            // drops the quote.
                            String charset = header.Substring(pos3 + 8, pos4 - pos3 - 8).Trim(new Char[] { ' ', '"', '\'' });

                            htmlEncoding = Encoding.GetEncoding(charset);
                        }
                    }
                }
            }
            catch
            {
            }

            return htmlEncoding;
        }
    }

    /// <summary>
    /// Holds one header name and value; the constructor decodes encoded words, and the content type
    /// helpers parse the value again on each call.
    /// </summary>
    public class C_MimeProperty
    {
        string _name;
        string _value;

        SortedList<string, string> _parameters = new SortedList<string, string>();

        string _contentType;
        string _contentSubType;

        /// <summary>
        /// The value as passed to the constructor, before encoded words are decoded.
        /// </summary>
        string _fullValue;
        int _propertyIndex;
        /// <summary>
        /// Ends as the charset of the last encoded word the constructor decoded, or UTF-8 when
        /// there was none or the name could not be resolved.
        /// </summary>
        Encoding _propertyEncoding = Encoding.UTF8;

        DateTime _receivedDate = DateTime.MinValue;

        /// <summary>
        /// Replaces each =?charset?Q|B?text?= word in value with its decoded text, e.g. "Hi
        /// =?us-ascii?B?SGk=?=" becomes "Hi Hi". A word whose charset, letter or payload cannot be
        /// handled becomes its inner text, such as "x?Z?abc" for "=?x?Z?abc?=", because
        /// decodedPropertyValue starts as that text.
        /// </summary>
        public C_MimeProperty(string name, string value)
        {
            _name = name;
            _value = value;
            _fullValue = value;

            if (value != null)
            {
                // Decode encoded words if needed
                int pos1 = value.IndexOf("=?");
                int pos2 = -1;

                if (pos1 >= 0)
                {
                    pos2 = value.IndexOf("?=", pos1 + 2);
                }

                // Runs while an =? has a ?= after it; an =? with no closing ?= ends the loop and
                // stays in place.
                while (pos1 >= 0 && pos1 < pos2)
                {
                    string propertyValue = value.Substring(pos1 + 2, pos2 - pos1 - 2);
                    // A complete word splits into three pieces: charset, encoding letter and text.
                    string[] encParts = propertyValue.Split(new string[] { "?" }, StringSplitOptions.None);

                    // With Q encoding the text may begin with '=', as in "=?utf-8?Q?=C3=A4?=". The
                    // first "?=" found is then the one after Q, which leaves only "utf-8" and "Q",
                    // so the search moves on to the next "?=", when there is one.
                    if (encParts.Length == 2 &&
                        encParts[1].Length == 1 && value.IndexOf("?=", pos2 + 1) > pos2)
                    {
                        pos2 = value.IndexOf("?=", pos2 + 1);
                        propertyValue = value.Substring(pos1 + 2, pos2 - pos1 - 2);
                        encParts = propertyValue.Split(new string[] { "?" }, StringSplitOptions.None);
                    }

                    string decodedPropertyValue = propertyValue;

                    if (encParts.Length > 0)
                    {
                        try
                        {
                            // The charset is tried as a name, then as a numeric code page such as
                            // "1252", and UTF-8 is used when both fail.
                            try
                            {
                                _propertyEncoding = Encoding.GetEncoding(encParts[0]);
                            }
                            catch
                            {
                                try
                                {
                                    int codePage = int.Parse(encParts[0]);
                                    _propertyEncoding = Encoding.GetEncoding(codePage);
                                }
                                catch
                                {
                                    _propertyEncoding = Encoding.UTF8;
                                }
                            }


                            // With fewer than three pieces the word is not decoded and its inner
                            // text is used as is.
                            if (encParts.Length > 2)
                            {
                                if (encParts[1].ToUpper() == "Q")
                                {
                                    decodedPropertyValue = C_QuotedPrintable.DecodeQuotedPrintable(encParts[2], _propertyEncoding);
                                }

                                // B words are Base64; "SGk" without padding fails first and is
                                // padded on the retry to (3 + 3) / 4 * 4 = 4 characters, "SGk=".
                                if (encParts[1].ToUpper() == "B")
                                {
                                    byte[] bufferBytes = null;

                                    try
                                    {
                                        bufferBytes = System.Convert.FromBase64String(encParts[2]);
                                    }
                                    catch
                                    {
                                        // Retries once padded to a multiple of four characters, for
                                        // input whose padding was stripped.
                                        bufferBytes = System.Convert.FromBase64String(encParts[2].PadRight((encParts[2].Length + 3) / 4 * 4, '='));
                                    }

                                    decodedPropertyValue = _propertyEncoding.GetString(bufferBytes);
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    // Removes the whole word, the inner text plus the four characters of =? and
                    // ?=; e.g. "=?us-ascii?B?SGk=?=" has 15 inner characters, so 19 are removed.
                    value = value.Remove(pos1, propertyValue.Length + 4);
                    value = value.Insert(pos1, decodedPropertyValue);

                    // The search restarts at the start of the string, so decoded text that itself
                    // contains =? followed by ?= is processed again.
                    pos1 = value.IndexOf("=?");
                    if (pos1 >= 0)
                    {
                        pos2 = value.IndexOf("?=", pos1 + 2);
                    }
                    else
                    {
                        pos2 = -1;
                    }
                }
            }

            _value = value;
        }

        public SortedList<string, string> Parameters
        {
            get
            {
                return _parameters;
            }
        }

        public int PropertyIndex
        {
            get
            {
                return _propertyIndex;
            }
            set
            {
                _propertyIndex = value;
            }
        }

        public string FullValue
        {
            get
            {
                return _fullValue;
            }
            set
            {
                _fullValue = value;
            }
        }

        public DateTime ReceivedDate
        {
            get
            {
                return _receivedDate;
            }
            set
            {
                _receivedDate = value;
            }
        }

        public Encoding PropertyEncoding
        {
            get
            {
                return _propertyEncoding;
            }
            set
            {
                _propertyEncoding = value;
            }
        }

        /// <summary>
        /// Splits a content type such as "Text/HTML; charset=utf-8" into type "Text" and subtype
        /// "HTML", keeping case; without a '/' after the first character the whole value becomes
        /// the type and the subtype is null.
        /// </summary>
        private void ParseValue(string value)
        {
            if (value != null)
            {
                int pos1 = value.IndexOf('/');
                if (pos1 > 0)
                {
                    // Only the first ';' ends the subtype; without one, everything after the '/'
                    // is the subtype.
                    int pos2 = value.IndexOf(';');

                    _contentType = value.Substring(0, pos1);

                    if (pos2 >= 0)
                    {
                        _contentSubType = value.Substring(pos1 + 1, pos2 - pos1 - 1);
                    }
                    else
                    {
                        _contentSubType = value.Substring(pos1 + 1);
                    }
                }
                else
                {
                    _contentType = value;
                    _contentSubType = null;
                }
            }
            else
            {
                _contentType = null;
                _contentSubType = null;
            }
        }

        public string Name
        {
            set
            {
                _name = value;
            }
            get
            {
                return _name;
            }
        }

        public string Value
        {
            set
            {
                _value = value;
            }
            get
            {
                return _value;
            }
        }

        // Return value in lowercase
        public string ToLowerCase()
        {
            if (_value != null)
            {
                return _value.ToLower();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes "unknown/unknown" into Value when it is null or empty, so this call changes what
        /// Value and ContentSubTypeToLowerCase return afterwards; e.g. an empty value then gives
        /// "unknown" here and from the subtype method.
        /// </summary>
        public string ContentTypeToLowerCase()
        {
            if(string.IsNullOrEmpty(_value) == true)
            {
                _value = "unknown/unknown";
            }

            ParseValue(_value);

            if (_contentType != null)
            {
                return _contentType.ToLower();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// No default is substituted here: before ContentTypeToLowerCase has run, a null or empty
        /// value gives null.
        /// </summary>
        public string ContentSubTypeToLowerCase()
        {
            ParseValue(_value);

            if (_contentSubType != null)
            {
                return _contentSubType.ToLower();
            }
            else
            {
                return null;
            }
        }
    }
}
