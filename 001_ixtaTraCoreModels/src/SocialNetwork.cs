/*
 * Social networks, each with a Description of three comma-separated icon class strings.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum SocialNetwork : byte
    {
        /// <summary>
        /// Split on commas, each Description gives three entries; on some networks, such as
        /// Instagram, two entries hold the same string.
        /// </summary>
        [Description("fab fa-facebook,fab fa-facebook-f,fab fa-facebook-square")]
        Facebook = 1,
        [Description("fab fa-instagram,fab fa-instagram,fab fa-instagram-square")]
        Instagram = 2,
        [Description("fab fa-twitter,fab fa-twitter,fab fa-twitter-square")]
        Twitter = 3,
        [Description("fab fa-youtube,fab fa-youtube,fab fa-youtube-square")]
        Youtube = 4,
        [Description("fab fa-pinterest,fab fa-pinterest-p,fab fa-pinterest-square")]
        Pinterest = 5,
        [Description("fab fa-tumblr,fab fa-tumblr,fab fa-tumblr-square")]
        Tumblr = 6,
        /// <summary>
        /// For Linkedin the first and third entries are the same string.
        /// </summary>
        [Description("fab fa-linkedin,fab fa-linkedin-in,fab fa-linkedin")]
        Linkedin = 7
    }
}
