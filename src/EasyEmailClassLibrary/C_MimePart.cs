/*
 * Parses one MIME entity from an array of text lines: header lines are read up to the first blank
 * line, and the remaining range becomes body text, nested child parts or an attachment, depending
 * on the Content-Type. Each header is stored under its lowercased name, with Content-Type and
 * Content-Disposition parameters split out and Received headers also gathered in a separate list.
 * A multipart body is cut at its separator lines, and every section becomes a child C_MimePart
 * over the same line array, which parses itself the same way. Text bodies are re-read from the
 * parent message's raw bytes when a charset other than the default is declared, and are then
 * undone from base64 or quoted-printable. Header-parsing state lives in fields across lines, and
 * each constructor calls Parse once.
 */
using System;
using System.Net.Mail;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

namespace EasyEmailClassLibrary
{
    /// <summary>
    /// Класс Mime части и его содержимое
    /// </summary>
    public class C_MimePart
    {
        /// <summary>
        /// Headers keyed by lowercased name; only the first header of each name is kept, and
        /// ParseMimePart adds the decoded body under 'bodytext' or 'bodyhtml'.
        /// </summary>
        private SortedList<string, C_MimeProperty> _content = new SortedList<string, C_MimeProperty>();
        /// <summary>
        /// Child parts created by DoBoundary, one per section of a multipart body.
        /// </summary>
        List<C_MimePart> _mimeParts = new List<C_MimePart>();
        /// <summary>
        /// Every Received header in the order met, including repeats that _content does not keep.
        /// </summary>
        List<C_MimeProperty> _received = new List<C_MimeProperty>();
        /// <summary>
        /// Property built from the line being parsed; on a continuation line it holds only that
        /// line's piece, which is then merged into _lastMimeProperty.
        /// </summary>
        C_MimeProperty headPart;
        /// <summary>
        /// These names are compared after lowercasing, so headers match whatever their case in the
        /// message.
        /// </summary>
        private string contentTypeName = "Content-Type";
        private string contentDispositionTypeName = "Content-Disposition";
        /// <summary>
        /// Index of the blank line that ends the headers; stays 0 when no blank line is found in
        /// range.
        /// </summary>
        private int _endHeadLineNumber;
        /// <summary>
        /// Номер строки, с которой начинается содержимое Mime части
        /// </summary>
        private int startBoundary;
        /// <summary>
        /// Номер строки, на которой заканчивается Mime часть
        /// </summary>
        private int endBoundary = -1;
        /// <summary>
        /// Длина боундери
        /// </summary>
        private int lenghtBoundary;
        /// <summary>
        /// Кодировак по умолчанию
        /// </summary>
        private System.Text.Encoding _defaultEncoding;
        /// <summary>
        /// Текущая кодирока
        /// </summary>
        private System.Text.Encoding _currentEncoding;
        /// <summary>
        /// Кодировка декодера (conenta-type)
        /// </summary>
        private System.Text.Encoding _charSet;

        /// <summary>
        /// Holds the raw message bytes (MessageSource) that GetBodyText re-decodes when the charset
        /// differs from the default; it is passed on to every child part.
        /// </summary>
        private C_Mime _parentMime;

        /// <summary>
        /// Parses from fromLineNumber to the end of the array, so the body runs to the last line.
        /// </summary>
        public C_MimePart(C_Mime parentMime, string[] lines, int fromLineNumber, System.Text.Encoding defaultEncoding
            )
        {
            _parentMime = parentMime;
            _defaultEncoding = defaultEncoding;
            Parse(lines, fromLineNumber);
        }
        /// <summary>
        /// Parses only the half-open range from fromLineNumber up to toLineNumber; DoBoundary uses
        /// it for the lines between two separators.
        /// </summary>
        public C_MimePart(C_Mime parentMime, string[] lines, int fromLineNumber, int toLineNumber, System.Text.Encoding defaultEncoding)
        {
            _parentMime = parentMime;
            _defaultEncoding = defaultEncoding;
            Parse(lines, fromLineNumber, toLineNumber);
        }
        /// <summary>
        /// Decoded bytes of a part that is neither text nor multipart; stays null for text and
        /// multipart parts.
        /// </summary>
        public byte[] AttachmentContent
        {
            get { return _attachmentContent; }
            set { _attachmentContent = value; }
        }
        private byte[] _attachmentContent;

        /// <summary>
        /// Wraps AttachmentContent with name, MIME type, content id, file name and inline flag; set
        /// only on the attachment path of ParseMimePart.
        /// </summary>
        public Attachment Attachment
        {
            get { return _attachment; }
            set { _attachment = value; }
        }
        private Attachment _attachment;
        MemoryStream ms;
        

        /// <summary>
        /// Uses lines.Length as the exclusive end.
        /// </summary>
        public void Parse(string[] lines, int fromLineNumber)
        {
            Parse(lines, fromLineNumber, lines.Length);
        }
        /// <summary>
        /// Обработка части письма
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="fromLineNumber"></param>
        public void Parse(string[] lines, int fromLineNumber, int toLineNumber)
        {
            // Each line goes to ParseHeaderLine until it reports a blank line; lines it cannot
            // parse still count as headers.
            for (int i = fromLineNumber; i < toLineNumber; i++)
            {
                if (!ParseHeaderLine(lines, i))
                {
                    //Обнаружен конец заголовков части письма
                    _endHeadLineNumber = i;
                    startBoundary = i + 1;
                    endBoundary = toLineNumber;
                    lenghtBoundary = endBoundary - startBoundary;
                    // Runs only once a blank line is found; a part with no blank line in range
                    // gets headers but no body, children or attachment.
                    ParseMimePart(this, lines);

                    break;
                }
            }
            //Удаляем лишние символы разделителей в значениях
            foreach (C_MimeProperty item in _content.Values)
            {
                // Removes a trailing ';' left on header values by lines that end in a separator;
                // subject and body values are kept as they are. This runs after ParseMimePart, so
                // child parts have already done the same for themselves.
                if (item.Name != "subject" & item.Name != "bodytext" & item.Name != "bodyhtml" && item.Value != null)
                    item.Value = item.Value.TrimEnd(new char[] { ';' });
            }
        }

        /// <summary>
        /// Обработка Mime части
        /// </summary>
        /// <param name="mimePart"></param>
        private void ParseMimePart(C_MimePart mimePart, string[] lines)
        {
            // mimePart is always this here, so Content is this part's own header list.
            SortedList<string, C_MimeProperty> Content = mimePart.Content;
            bool isInformationContent = false;

            //Если заголовок не содержит информации о кодировке, то считаем простым текстовым блоком
            if (Content.IndexOfKey(contentTypeName.ToLower()) < 0)
            {
                // With no Content-Type the whole body is taken as text; a null contentType means
                // no charset, so the default encoding is used.
                C_MimeProperty mp = GetBodyText("bodytext", lines, null);
                Content.Add("bodytext", mp);
                isInformationContent = true;
            }
            else
            {
                //Если заголовок Mime части  содержит информацию о кодировке, то считаем текстовым блоком
                C_MimeProperty contentType = Content[contentTypeName.ToLower()];
                // text/plain goes to 'bodytext' and text/html to 'bodyhtml'; any other text
                // subtype stores no body but still counts as handled, so it never becomes an
                // attachment.
                if (contentType.ContentTypeToLowerCase() == "text")
                {
                    if (contentType.ContentSubTypeToLowerCase() == "plain")
                    {
                        // Any exception while extracting or adding is swallowed, and the part then
                        // has no body entry.
                        try
                        {
                            C_MimeProperty mp = GetBodyText("bodytext", lines, contentType);
                            Content.Add("bodytext", mp);

                        }
                        catch { }
                    }
                    if (contentType.ContentSubTypeToLowerCase() == "html")
                    {
                        try
                        {
                            C_MimeProperty mp = GetBodyText("bodyhtml", lines, contentType);
                            Content.Add("bodyhtml", mp);

                        }
                        catch { }
                    }
                    isInformationContent = true;
                }
                // Only mixed, alternative and related with a boundary parameter are split into
                // children; other subtypes, or a missing boundary, leave no children but still
                // keep the part off the attachment path.
                if (contentType.ContentTypeToLowerCase() == "multipart")
                {

                    //MixedBoundary
                    if (contentType.ContentSubTypeToLowerCase() == "mixed" && contentType.Parameters.ContainsKey("boundary"))
                    {
                        string boundary = contentType.Parameters["boundary"];
                        // Scanning starts at this part's body start. ParseBoundary then reuses
                        // startBoundary, endBoundary and lenghtBoundary as cursors, so afterwards
                        // they describe the last section scanned, not this part's body.
                        ParseBoundary(lines, boundary, mimePart.startBoundary);
                    }
                    if (contentType.ContentSubTypeToLowerCase() == "alternative" && contentType.Parameters.ContainsKey("boundary"))
                    {
                        string boundary = contentType.Parameters["boundary"];
                        ParseBoundary(lines, boundary, mimePart.startBoundary);
                    }
                    if (contentType.ContentSubTypeToLowerCase() == "related" && contentType.Parameters.ContainsKey("boundary"))
                    {
                        string boundary = contentType.Parameters["boundary"];
                        ParseBoundary(lines, boundary, mimePart.startBoundary);
                    }

                    isInformationContent = true;
                }
                // Every other type, such as image or application, is handled as an attachment.
                if (!isInformationContent)
                {//Если это не текстовой блок, и не блок с multipart - то вероятно это attachment
                    try
                    {
                        string contentTypeStr = null;
                        string name = null;
                        string contentId = null;
                        // A part without Content-Transfer-Encoding is 7bit (RFC 2045).
                        string contentTransferEncodingStr = "7bit";
                        string contentDisposition = null;

                        if (mimePart.Content != null)
                        {
                            // Values are taken as stored, already cut at the first ';'; the angle
                            // brackets around a Content-ID are removed just below, so '<img1>'
                            // becomes 'img1'.
                            if (mimePart.Content.ContainsKey("content-id"))
                                contentId = mimePart.Content["content-id"].Value;
                            // Lowercased and trimmed so ContentTransferDecoding can compare it
                            // with its fixed names; when the header is absent the value stays
                            // '7bit'.
                            if (mimePart.Content.ContainsKey("content-transfer-encoding"))
                                contentTransferEncodingStr = mimePart.Content["content-transfer-encoding"].Value.ToLower().Trim();
                            if (mimePart.Content.ContainsKey("content-disposition"))
                                contentDisposition = mimePart.Content["content-disposition"].Value;
                        }
                        //Избавляемся от возможного наличия левых и правых скобок
                        if (contentId != null)
                            contentId = contentId.Trim(new char[] { '<', '>' });

                        //Получаем данные о типе файла из контекста его описания
                        try
                        {
                            try
                            {
                                // A missing name parameter throws from the indexer, and name stays
                                // null.
                                name = contentType.Parameters["name"];
                            }
                            catch { }
                            // The type comes from the header value; only when that is empty is it
                            // guessed from the file name through C_MimeType.
                            if (string.IsNullOrEmpty(contentType.Value))
                                contentTypeStr = C_MimeType.GetMIMEType(name);
                            else
                                contentTypeStr = contentType.Value;

                        }
                        catch { }
                        // Without a type string no Attachment is made, and the part keeps only its
                        // headers.
                        if (contentTypeStr != null)
                        {
                            //Задаем тип контента для данного блока
                            string attachmentContent = null;
                            // The body lines are joined with CRLF, as in the message. Base64
                            // decoding skips the line breaks; quoted-printable and 7bit keep them.
                            attachmentContent = string.Join("\r\n", lines, startBoundary, endBoundary - startBoundary);
                            // The encoding reported by the Content-Type property is used for the
                            // text-like transfer encodings; an unknown transfer encoding throws,
                            // and the outer catch leaves the part without an attachment.
                            _attachmentContent = ContentTransferDecoding(contentTransferEncodingStr, contentType.PropertyEncoding, ref attachmentContent);
                            // The stream holds the decoded bytes and is handed to the Attachment,
                            // which reads its content from it.
                            MemoryStream ms = new MemoryStream(_attachmentContent);
                            _attachment = new Attachment(ms, name, contentTypeStr);
                            if (contentId != null)
                                _attachment.ContentId = contentId; //Задает идентификатор контента вложения.
                            try
                            {
                                // The file name comes from Content-Disposition or Content-Type
                                // parameters; a failure here is swallowed and does not stop the
                                // inline flag from being set.
                                _attachment.ContentDisposition.FileName = GetAttachmentFileName(this);
                            }
                            catch { }
                            try
                            {
                                // A part is inline only when its disposition value starts with
                                // 'inline'; with no disposition header it is not inline.
                                bool inline = false;
                                if (contentDisposition != null)
                                {
                                    inline = contentDisposition.ToLower().StartsWith("inline");
                                }
                                _attachment.ContentDisposition.Inline = inline;
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Turns transfer-encoded text into bytes: base64 is decoded directly, quoted-printable is
        /// decoded to text and then encoded, and 7bit, 8bit or binary text is simply encoded with
        /// the given encoding. A null or empty name returns null, and for quoted-printable the ref
        /// string is replaced by the decoded text.
        /// </summary>
        public byte[] ContentTransferDecoding(string contentTransferEncodingStr, System.Text.Encoding _currentEncoding, ref string attachmentContent)
        {
            byte[] _attachmentContent = null;
            bool haveDecode = false;
            if (!string.IsNullOrEmpty(contentTransferEncodingStr))
            {
                if (contentTransferEncodingStr == "base64")
                {
                    try
                    {
                        _attachmentContent = Convert.FromBase64String(attachmentContent);
                        haveDecode = true;
                    }
                    catch { }
                }
                if (contentTransferEncodingStr == "quoted-printable")
                {
                    attachmentContent = C_QuotedPrintable.DecodeQuotedPrintable(attachmentContent, _currentEncoding);
                    _attachmentContent = _currentEncoding.GetBytes(attachmentContent);
                    haveDecode = true;
                }
                if (contentTransferEncodingStr == "7bit")
                {
                    _attachmentContent = _currentEncoding.GetBytes(attachmentContent);
                    haveDecode = true;
                }
                if (contentTransferEncodingStr == "8bit")
                {
                    _attachmentContent = _currentEncoding.GetBytes(attachmentContent);
                    haveDecode = true;
                }
                if (contentTransferEncodingStr == "binary")
                {
                    _attachmentContent = _currentEncoding.GetBytes(attachmentContent);
                    haveDecode = true;
                }
                // Also reached after a base64 failure, because that exception was swallowed
                // without setting haveDecode.
                if (!haveDecode)
                {
                    throw new Exception("Unknow data encoding");
                }
            }
            return _attachmentContent;
        }

        /// <summary>
        /// Releases the Attachment and the ms field when set; the class does not declare
        /// IDisposable, so a using block cannot call this.
        /// </summary>
        public void Dispose()
        {
            if (_attachment != null)
                _attachment.Dispose();
            try
            {
                if (ms != null)
                    ms.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Извлекает текстовый Mime блок
        /// </summary>
        /// <param name="propertyName">Наименование свойства</param>
        /// <param name="lines">Массив строк входящих в письмо</param>
        /// <param name="contentType">текущая кодировка</param>
        /// <returns></returns>
        private C_MimeProperty GetBodyText(string propertyName, string[] lines, C_MimeProperty contentType)
        {
            // A null contentType, or a missing or unknown charset, gives null, and the text is
            // then read in the default encoding.
            _charSet = GetContentEncoding(contentType);
            _currentEncoding = _charSet;
            if (_charSet == null)
                _currentEncoding = _defaultEncoding;

            bool haveDecode = false;
            string contentTransferEncodingStr = null;
            if (Content.ContainsKey("content-transfer-encoding"))
            {
                // Spaces are removed before comparing, so 'Base 64' still matches 'base64'.
                contentTransferEncodingStr = Content["content-transfer-encoding"].Value.ToLower().Replace(" ", "");
                if (contentTransferEncodingStr == "7bit")
                    haveDecode = true;
                if (contentTransferEncodingStr == "8bit")
                    haveDecode = true;
            }
            C_MimeProperty mp = null;
            // For a charset other than the default, the lines are rebuilt from the parent's raw
            // bytes decoded with that charset. The same startBoundary and lenghtBoundary indices
            // are applied, so both decodings must split into CRLF lines at the same places.
            if (_currentEncoding != _defaultEncoding)
            {
                string strAllMime = _currentEncoding.GetString(_parentMime.MessageSource);
                string[] allLines = strAllMime.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                mp = new C_MimeProperty(propertyName, string.Join("\r\n", allLines, startBoundary, lenghtBoundary));
            }
            else
                mp = new C_MimeProperty(propertyName, string.Join("\r\n", lines, startBoundary, lenghtBoundary));

            if (!string.IsNullOrEmpty(contentTransferEncodingStr))
            {
                // base64 bytes are read with the declared charset, or with Encoding.Default when
                // none was given; if decoding fails, the undecoded text stays in the value.
                if (contentTransferEncodingStr == "base64")
                {
                    try
                    {
                        byte[] messageBody = Convert.FromBase64String(mp.Value);
                        if (_charSet == null)
                            mp.Value = System.Text.Encoding.Default.GetString(messageBody);
                        else
                            mp.Value = _currentEncoding.GetString(messageBody);
                        haveDecode = true;
                    }
                    catch { }
                }
                // Decoded with the charset when one was given, otherwise with the default
                // encoding, which _currentEncoding holds in that case.
                if (contentTransferEncodingStr == "quoted-printable")
                {
                    if (_charSet != null)
                        mp.Value = C_QuotedPrintable.DecodeQuotedPrintable(mp.Value, _charSet);
                    else
                        mp.Value = C_QuotedPrintable.DecodeQuotedPrintable(mp.Value, _currentEncoding);
                    haveDecode = true;
                }
                // These names need no decoding, and the text is used as extracted.
                if (contentTransferEncodingStr == "7bit")
                {
                    haveDecode = true;
                }
                if (contentTransferEncodingStr == "8bit")
                {
                    haveDecode = true;
                }
                if (contentTransferEncodingStr == "binary")
                {
                    haveDecode = true;
                }
            }
            else
            {
                //Если есть кодировка и она отлична от значения по умолчанию - переводим текст в тойже кодировке
                // The text was read from the source in _currentEncoding above, so it is turned
                // back into bytes with that same encoding.
                if (_charSet != null && _charSet != _defaultEncoding)
                {
                    byte[] tmp = _currentEncoding.GetBytes(mp.Value);
                    mp.Value = _charSet.GetString(tmp);
                }
            }
            return mp;
        }
        /// <summary>
        /// Returns the Encoding named by the charset parameter, or null when there is no
        /// contentType, no charset, or Encoding.GetEncoding rejects the name.
        /// </summary>
        private static Encoding GetContentEncoding(C_MimeProperty contentType)
        {
            System.Text.Encoding _tmpEncoding = null;
            if (contentType != null && contentType.Parameters.ContainsKey("charset"))
            {
                try
                {
                    _tmpEncoding = System.Text.Encoding.GetEncoding(contentType.Parameters["charset"]);
                }
                catch { }
            }
            return _tmpEncoding;
        }

        /// <summary>
        /// Коллекция строк из заголовка Received
        /// </summary>
        public List<C_MimeProperty> Received
        {
            // Filled by ParseHeaderLine; an entry's ReceivedDate is set only when ParseParam finds
            // a date in a continuation line.
            get { return _received; }
            set { _received = value; }
        }
        /// <summary>
        /// Кодировка декодера (Content-type)
        /// </summary>
        public System.Text.Encoding CurrentEncoding
        {
            // Set by GetBodyText to the charset when one was given, otherwise to the default
            // encoding; null until a text body has been extracted.
            get { return _currentEncoding; }
        }
        /// <summary>
        /// Кодировка текста письма (Content-type)
        /// </summary>
        public System.Text.Encoding CharSet
        {
            // Only the declared charset; null when none was given or it was not recognised.
            get { return _charSet; }
        }


        /// <summary>
        /// Разбор Mime-значений, идентфиицированных кодом разграничения
        /// </summary>
        /// <param name="lines">Строки</param>
        /// <param name="fromLineIndex">Номер строки с которой будет начинаться извлечение</param>
        private void ParseBoundary(string[] lines, string boundary, int fromLineIndex)
        {
            // Quotes around the boundary are removed, so boundary "xyz" gives the separator
            // '--xyz' and the closing marker '--xyz--'; a line counts only if it equals one of
            // these exactly.
            string strBoundary = "--" + boundary.Trim(new char[] { '"' });
            string strEndBoundary = strBoundary + "--";
            // From here the fields serve as scan cursors: startBoundary is the first line after an
            // open separator, or -1 while no section is open.
            startBoundary = -1;
            endBoundary = -1;
            lenghtBoundary = 0;
            for (int i = fromLineIndex; i < lines.Length; i++)
            {
                if (startBoundary >= 0)
                {
                    // The closing marker ends the scan; the section before it is created by the
                    // DoBoundary call after the loop.
                    if (lines[i] == strEndBoundary)
                    {
                        endBoundary = i;
                        break;
                    }
                    // A separator inside an open section closes that section and creates a child
                    // for it.
                    if ((lines[i] == strBoundary))
                    {
                        endBoundary = i;
                        int tmp = i;
                        DoBoundary(lines);
                        i = tmp - 1;
                        endBoundary = -1;
                        startBoundary = -1;
                        lenghtBoundary = 0;
                    }



                    lenghtBoundary++;

                }
                // Lines before the first separator, such as a preamble, are skipped.
                if (startBoundary < 0 && lines[i] == strBoundary)
                    startBoundary = i + 1;
            }
            // Creates the section ended by the closing marker; if none was met, endBoundary is -1
            // and the open section is not created.
            DoBoundary(lines);
        }

        /// <summary>
        /// Обработка участка Mime кода
        /// </summary>
        /// <param name="lines">Строки с кодом</param>
        private void DoBoundary(string[] lines)
        {
            // A section with no lines between its separators produces no child.
            if (startBoundary >= 0 && endBoundary > startBoundary)
            {
                // The child parses its own headers from the section and may split further
                // multipart levels.
                C_MimePart mimePart = new C_MimePart(_parentMime, lines, startBoundary, endBoundary, _defaultEncoding);
                _mimeParts.Add(mimePart);
            }
        }
        public int EndHeadLineNumber
        {
            get { return _endHeadLineNumber; }
        }
        public DateTime DateReceived
        {
            get
            {
                // Starts at the current time and is replaced by the Date header when that parses.
                DateTime minDate = DateTime.Now;
                try
                {
                    minDate = DateTime.Parse(_content["date"].Value);
                }
                catch { }
                // Any later Received date replaces it, so the result is the latest of the Date
                // header and all Received dates; without a Date header the current time is the
                // floor, and earlier Received dates are ignored.
                foreach (C_MimeProperty item in Received)
                {
                    if (item.ReceivedDate > minDate)
                        minDate = item.ReceivedDate;
                }
                return minDate;

            }

        }

        /// <summary>
        /// True when the previous header line ended with ';', meaning the next continuation line
        /// carries parameters rather than more value text.
        /// </summary>
        private bool _lineEndIsSeparator;
        /// <summary>
        /// The last header started on a non-continuation line; continuation lines are merged into
        /// it.
        /// </summary>
        private C_MimeProperty _lastMimeProperty;
        /// <summary>
        /// Разбор заголовка
        /// </summary>
        /// <param name="lines">Заголовки сообщения</param>
        /// <param name="lineNumber">Номер текущей строки</param>
        /// <returns></returns>
        private bool ParseHeaderLine(string[] lines, int lineNumber)
        {
            // Any exception falls to the final catch and the line still counts as a header, so
            // only a blank or whitespace-only line ends the headers.
            try
            {
                bool isNextLine = false;
                string s = lines[lineNumber];

                //Если строка пустая то заголовка нету
                if (string.IsNullOrEmpty(s.Trim()))
                    return false;
                string propertyName = null;
                string propertyValue = null;
                //Если настойка является подстрокай (т.е началась с пробела или табуляции), 
                //то добавляем его к предыдущему значению
                if ((s.StartsWith("\t") | s.StartsWith(" ")) && _lastMimeProperty != null)
                {
                    isNextLine = true;

                    propertyName = _lastMimeProperty.Name;
                    propertyValue = s.Substring(1);
                }
                else//В противном случае - определяем наименование и данные свойства
                {
                    // The name is the text before the first ':' and the value is the rest, minus
                    // leading spaces and tabs; a line without ':' gets no name, and nothing is
                    // stored for it.
                    int ds = s.IndexOf(':');
                    if (ds >= 0)
                    {
                        propertyName = s.Substring(0, ds);
                        propertyValue = s.Substring(ds + 1).TrimStart(new char[] { ' ', '\t' });
                    }
                }
                if (propertyName != null)
                {
                    string prpS = propertyName.ToLower();
                    // Except for Subject, the value is cut at the first ';', so 'text/plain;
                    // charset=utf-8' keeps 'text/plain', and the parameters are read separately.
                    if (prpS != "subject")
                    {
                        int t2 = propertyValue.IndexOf(';');
                        if (t2 >= 0)
                            propertyValue = propertyValue.Substring(0, t2);
                    }
                }

                // Split from the raw line, so piece 0 is the 'Name: value' part and the pieces
                // from 1 on are parameters.
                string[] parameters = s.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                string prpName = null;
                if (propertyName != null)
                {
                    prpName = propertyName.ToLower();
                    headPart = new C_MimeProperty(prpName, propertyValue);
                    headPart.FullValue = s;
                }
                // Continuation text either adds parameters, when the previous line ended with ';',
                // or joins the previous value after a single space.
                if (isNextLine)
                {
                    //Определяем данные для следующей строки
                    if (_lineEndIsSeparator)
                    {
                        // FullValue grows by a CRLF and this piece, and the piece, already cut at
                        // its first ';', is parsed as a parameter of the previous header.
                        _lastMimeProperty.FullValue = _lastMimeProperty.FullValue + "\r\n" + headPart.Value;
                        ParseParam(_lastMimeProperty, headPart.Value);
                    }
                    else
                        _lastMimeProperty.Value = _lastMimeProperty.Value + " " + headPart.Value;

                }
                else
                {//В противном случаее только по заголовочным строкам
                    try
                    {
                        // Received headers are added to the list every time; later duplicates of
                        // any name still become _lastMimeProperty, so their continuations attach
                        // to them.
                        if (prpName == "received")
                            Received.Add(headPart);
                        if (!_content.ContainsKey(prpName))
                            _content.Add(prpName, headPart);
                        _lastMimeProperty = headPart;
                    }
                    catch { }
                    // Only Content-Type and Content-Disposition have their first-line parameters
                    // parsed, so 'Content-Type: text/plain; charset=utf-8' stores charset as
                    // 'utf-8'.
                    if (propertyName.ToLower() == contentTypeName.ToLower() | propertyName.ToLower() == contentDispositionTypeName.ToLower())
                    {

                        //Мы находимся в строке, сообержащей описание параметров,
                        //поэтому анализируем параметры в первоначальном варианте данных
                        //побиваем строку по разделителю ;
                        for (int i = 1; i < parameters.Length; i++)
                        {
                            ParseParam(headPart, parameters[i]);
                        }
                    }
                }
                // Remembered for the next line; whitespace after a trailing ';' makes this false.
                if (s != null)
                    _lineEndIsSeparator = s[s.Length - 1] == ';';
                else
                    _lineEndIsSeparator = false;
            }
            catch { }
            return true;
        }
        /// <summary>
        /// Разбор параметра из значения
        /// </summary>
        /// <param name="headPart">Заголовочная запись</param>
        /// <param name="value">Значение</param>
        private void ParseParam(C_MimeProperty headPart, string value)
        {
            try
            {
                // A piece with '=' is stored as a name/value parameter; a piece without one is
                // tried as a date.
                string[] pars = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s2 in pars)
                {
                    string[] sPear = null;
                    // The '=' is looked for in the whole value rather than the piece, so callers
                    // pass one parameter at a time, as ParseHeaderLine does; only the first '='
                    // splits, so boundary="a=b" gives the boundary a=b.
                    int dvp = value.IndexOf("=");
                    if (dvp >= 0)
                    {
                        sPear = new string[] { value.Substring(0, dvp), value.Substring(dvp + 1) };
                    }
                    if (sPear != null && sPear.Length >= 2)
                    {
                        if (sPear[0].ToLower().Trim(new char[] { ' ', ';', '\t' }) == "boundary")
                        {
                            // The boundary keeps its case and inner spaces; only quotes and tabs
                            // are trimmed from its ends.
                            string vls = sPear[1].Trim(new char[] { '"', '\t' });
                            for (int i = 2; i < sPear.Length; i++)
                            {
                                vls = vls + "=" + sPear[i];
                            }
                            try
                            {
                                // In both branches a repeated name throws on Add and is swallowed,
                                // so the first value of a parameter wins.
                                headPart.Parameters.Add("boundary", vls);
                            }
                            catch { }
                        }
                        else
                        {
                            try
                            {
                                // Names are lowercased and stripped of quotes, spaces, ';' and
                                // tabs; values are only stripped, so they keep their case.
                                if (!string.IsNullOrEmpty(sPear[0]))
                                    headPart.Parameters.Add(sPear[0].ToLower().Trim(new char[] { '"', ' ', ';', '\t' }), sPear[1].Trim(new char[] { '"', ' ', ';', '\t' }));
                            }
                            catch { }
                        }
                        continue;
                    }
                    string tmp = null;
                    try
                    {
                        tmp = s2.Trim();
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            // A trailing comment in parentheses, such as ' (UTC)', is cut off
                            // before parsing.
                            if (tmp.IndexOf(" (") >= 0)
                                tmp = tmp.Substring(0, tmp.IndexOf(" ("));
                            DateTime dttm = DateTime.Now;
                            try
                            {
                                dttm = DateTime.Parse(tmp);
                            }
                            catch
                            {
                                // On a parse failure the last four characters are dropped and
                                // parsing is retried; a second failure is swallowed, and nothing
                                // is stored.
                                tmp = tmp.Substring(0, tmp.Length - 4);
                                dttm = DateTime.Parse(tmp);
                            }

                            // For a Received header ReceivedDate keeps the latest date seen; every
                            // header also stores the last parsed text under the 'date' parameter.
                            if (headPart.Name.ToLower() == "received")
                            {
                                if (headPart.ReceivedDate < dttm)
                                    headPart.ReceivedDate = dttm;
                            }
                            if (!headPart.Parameters.ContainsKey("date"))
                                headPart.Parameters.Add("date", tmp);
                            else
                                headPart.Parameters["date"] = tmp;
                        }
                    }
                    catch { }

                }
            }
            catch { }
        }
        /// <summary>
        /// Коллекция заголовков Mime части
        /// </summary>
        public SortedList<string, C_MimeProperty> Content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Коллекция вложений Mime
        /// </summary>
        public List<C_MimePart> MimeParts
        {
            get { return _mimeParts; }
            set { _mimeParts = value; }
        }
        /// <summary>
        /// Получение имени файла вложения
        /// </summary>
        /// <param name="mimePart"></param>
        /// <returns></returns>
        public static string GetAttachmentFileName(C_MimePart mimePart)
        {
            // Looks in Content-Disposition first and then in Content-Type, preferring 'filename'
            // over 'name' in each; returns null when none of them is set.
            string retVal = null;
            try
            {
                if (mimePart.Content.ContainsKey("content-disposition"))
                {
                    if (mimePart.Content["content-disposition"].Parameters.ContainsKey("filename"))
                        retVal = (mimePart.Content["content-disposition"].Parameters["filename"]);
                    else if (mimePart.Content["content-disposition"].Parameters.ContainsKey("name"))
                        retVal = mimePart.Content["content-disposition"].Parameters["name"];
                }
            }
            catch { }
            if (string.IsNullOrEmpty(retVal))
            {
                try
                {
                    if (mimePart.Content.ContainsKey("content-type"))
                    {
                        if (mimePart.Content["content-type"].Parameters.ContainsKey("filename"))
                            retVal = (mimePart.Content["content-type"].Parameters["filename"]);
                        else if (mimePart.Content["content-type"].Parameters.ContainsKey("name"))
                            retVal = mimePart.Content["content-type"].Parameters["name"];
                    }
                }
                catch { }
            }
            return retVal;
        }
        /// <summary>
        /// Получает строковое значение свойства Mime части
        /// </summary>
        /// <param name="contentName">Наименование свойства</param>
        /// <returns></returns>
        public string GetContentValue(string contentName)
        {
            string retVal = null;
            if (contentName != null)
            {
                // Lowercased to match the stored keys; a null name or a missing header gives null.
                contentName = contentName.ToLower();
                if (_content.ContainsKey(contentName))
                    retVal = _content[contentName].Value;
            }
            return retVal;
        }
    }//class C_MimePart
}
