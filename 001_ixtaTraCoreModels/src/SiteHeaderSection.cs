/*
 * A header section, tied to its site by SiteId.
 */
namespace ixtaTra.Core.Models
{
    public class SiteHeaderSection : SiteSection
    {
        public long SiteId { get; set; }
    }
}
