/*
 * Builds base URLs and hosts from a Uri, dropping the port when it is the HTTP or HTTPS default.
 * It also reads and replaces query-string parameters in raw URL strings by plain splitting on '?',
 * '&' and '='.
 */
using System.Linq;
using System.Net;

namespace System
{
    public static class UriHelper
    {
        public static string GetHttpBaseUrl(this Uri uri)
        {
            return uri.Scheme + Uri.SchemeDelimiter + uri.GetHttpHost();
        }

        public static bool HasHttpPort(this Uri uri)
        {
            // The expected port is 443 for https and 80 for any other scheme, so ftp on port 21
            // counts as non-default and keeps ":21".
            return uri.Port == (uri.Scheme == Uri.UriSchemeHttps ? 443 : 80);
        }

        public static string GetHttpHost(this Uri uri)
        {
            return uri.Host + (uri.HasHttpPort() ? string.Empty : ":" + uri.Port);
        }

        /// <summary>
        /// Joins all values of a repeated name with commas, so "p?a=1&amp;a=2" gives "1,2". A URL
        /// with no '?' gives null, and a name not present gives an empty string.
        /// </summary>
        public static string GetQueryStringParam(string url, string name)
        {
            if (url == null) throw new ArgumentNullException(nameof(url));
            var parts = url.Split('?');

            if (parts.Length < 2) return null;

            var qs = parts[1].Split('#')[0];
            var nameIs = name + "=";
            return string.Join(",", qs.Split('&')
                .Where(x => x.StartsWith(nameIs))
                .Select(x => WebUtility.UrlDecode(x.Split('=')[1])));
        }

        /// <summary>
        /// Replaces every pair that starts with "name=", or appends one when none does. Setting b
        /// to x on "p?a=1" gives "p?a=1&amp;b=x", and "p" alone gives "p?b=x".
        /// </summary>
        public static string SetQueryStringParam(string url, string name, string value)
        {
            if (url == null) throw new ArgumentNullException(nameof(url));
            var parts = url.Split('?');
            var urlNoQs = parts[0];

            value = WebUtility.UrlEncode(value);
            var nameIs = name + "=";
            var nv = nameIs + value;

            if (parts.Length == 1)
                return urlNoQs + "?" + nv;

            var qs = parts[1].Split('&').ToList();

            var found = false;
            for (var i = 0; i < qs.Count; i++)
            {
                if (qs[i].StartsWith(nameIs))
                {
                    qs[i] = nv;
                    found = true;
                }
            }
            if (!found) qs.Add(nv);

            return urlNoQs + "?" + qs.Join('&');
        }
    }
}
