/*
 * A footer row, tied to its site by SiteId.
 */
namespace ixtaTra.Core.Models
{
    public class SiteFooterRow : SiteAreaRow<SiteFooterSection>
    {
        public long SiteId { get; set; }
    }
}
