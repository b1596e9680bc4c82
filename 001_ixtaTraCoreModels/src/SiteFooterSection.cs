/*
 * A footer section, tied to its site by SiteId.
 */
namespace ixtaTra.Core.Models
{
    public class SiteFooterSection : SiteSection
    {
        public long SiteId { get; set; }
    }
}
