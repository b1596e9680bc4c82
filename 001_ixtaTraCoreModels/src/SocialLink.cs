/*
 * One social network link of a site, numbered by a short LinkId.
 */
namespace ixtaTra.Core.Models
{
    public class SocialLink
    {
        public int AccountId { get; set; }

        public long SiteId { get; set; }

        public short LinkId { get; set; }

        public SocialNetwork SocialNetwork { get; set; }

        public string LinkUrl { get; set; }
    }
}
