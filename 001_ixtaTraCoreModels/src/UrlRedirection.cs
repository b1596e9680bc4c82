using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Navigation record containing old URL to new URL mapping including the HTTP status code.
    /// </summary>
    public class UrlRedirection : AccountEntity<long>
    {
        /// <summary>
        /// Old URL (relative URL path, max length: 255 chars; prohibited characters: spaces ?&lt;&gt;*|&quot;&amp;%).
        /// </summary>
        public string OldUrl { get; set; }

        /// <summary>
        /// New URL (relative URL path, max length: 255 chars; prohibited characters: spaces ?&lt;&gt;*|&quot;&amp;%).
        /// </summary>
        public string NewUrl { get; set; }

        /// <summary>
        /// HTTP status code (true: 301 Moved Permanently, false: 302 Found).
        /// </summary>
        public bool IsPermanent { get; set; }
    }
}
