/*
 * File helpers. ContentTypes maps a file extension, with its dot and in any case, to the MIME type
 * of the common file types; DbFile.ContentType reads it.
 */
using System.Collections.Generic;

namespace System.IO
{
    /// <summary>
    /// An extension that is not listed, such as ".tar", has no entry. The indexer then throws
    /// KeyNotFoundException, while TryGetValue returns false.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// OrdinalIgnoreCase lets ".PNG" and ".png" find the same entry. Keys keep their leading
        /// dot, so "png" on its own finds nothing. A repeated key in this initializer would throw
        /// when the type is initialized. The field is readonly, but entries can still be added or
        /// replaced through IDictionary at run time.
        /// </summary>
        public static readonly IDictionary<string, string> ContentTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", "text/plain" },
            { ".csv", "text/csv" },
            { ".htm", "text/html" },
            { ".html", "text/html" },
            { ".css", "text/css" },
            { ".js", "application/javascript" },
            { ".json", "application/json" },
            { ".xml", "application/xml" },
            { ".pdf", "application/pdf" },
            { ".zip", "application/zip" },
            { ".doc", "application/msword" },
            { ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { ".xls", "application/vnd.ms-excel" },
            { ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" },
            { ".svg", "image/svg+xml" },
            { ".webp", "image/webp" },
            { ".ico", "image/x-icon" },
            { ".mp3", "audio/mpeg" },
            { ".mp4", "video/mp4" },
            { ".webm", "video/webm" },
        };
    }
}
