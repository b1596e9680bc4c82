/*
 * A header row, tied to its site by SiteId.
 */
namespace ixtaTra.Core.Models
{   
    public class SiteHeaderRow : SiteAreaRow<SiteHeaderSection>
    {
        public long SiteId { get; set; }
    }
}
