using System;
using System.IO;
using System.Text;

namespace EasyEmailClassLibrary
{
    public class C_QuotedPrintable
    {
        /// <summary>
        /// Decodes quoted-printable text (RFC 2045): =XX is the byte XX, '=' at a line end is a
        /// soft break that joins the lines; the bytes are then read in the given encoding.
        /// </summary>
        public static string DecodeQuotedPrintable(string text, Encoding encoding)
        {
            if (text == null)
            {
                return null;
            }
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '=' && i + 1 < text.Length)
                {
                    if (text[i + 1] == '\r' || text[i + 1] == '\n')
                    {
                        i++;
                        if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        {
                            i++;
                        }
                        continue;
                    }
                    int value;
                    if (i + 2 < text.Length && int.TryParse(text.Substring(i + 1, 2), System.Globalization.NumberStyles.HexNumber, null, out value))
                    {
                        bytes.WriteByte((byte)value);
                        i += 2;
                        continue;
                    }
                }
                byte[] encoded = encoding.GetBytes(c.ToString());
                bytes.Write(encoded, 0, encoded.Length);
            }
            return encoding.GetString(bytes.ToArray());
        }
    }
}
