/*
 * A page section, tied to its page by PageId.
 */
namespace ixtaTra.Core.Models
{
    public class SitePageSection : SiteSection
    {
        public long PageId { get; set; }
    }
}
