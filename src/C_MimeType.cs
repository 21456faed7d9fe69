/*
 * Maps a file name to a MIME type through a fixed extension table, falling back to
 * application/octet-stream for anything the table lacks.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// MIME types by file extension.
/// </summary>
public class C_MimeType
{
    /// <summary>
    /// The comparer makes lookups ignore case, so "IMG_01.JPG" finds the ".jpg" entry; keys keep
    /// the leading dot because Path.GetExtension returns it with one.
    /// </summary>
    private static readonly Dictionary<string, string> _types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        { ".jpg", "image/jpeg" }, { ".jpeg", "image/jpeg" }, { ".jpe", "image/jpeg" },
        { ".png", "image/png" }, { ".gif", "image/gif" }, { ".bmp", "image/bmp" },
        { ".tif", "image/tiff" }, { ".tiff", "image/tiff" }, { ".ico", "image/x-icon" },
        { ".emf", "image/emf" }, { ".wmf", "image/wmf" },
        { ".txt", "text/plain" }, { ".htm", "text/html" }, { ".html", "text/html" }, { ".xml", "text/xml" },
        { ".pdf", "application/pdf" }, { ".zip", "application/zip" }, { ".doc", "application/msword" },
        { ".xls", "application/vnd.ms-excel" }, { ".rtf", "application/rtf" }
    };

    /// <summary>
    /// The MIME type of a file name by its extension; application/octet-stream otherwise.
    /// </summary>
    public static string GetMIMEType(string fileName)
    {
        string type;
        // A null name becomes "", and a name without an extension also yields ""; neither is a
        // key, so both fall through to the default.
        if (_types.TryGetValue(Path.GetExtension(fileName ?? ""), out type))
        {
            return type;
        }
        return "application/octet-stream";
    }
}
