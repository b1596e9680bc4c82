/*
 * The site's main content area; it adds nothing to SiteArea.
 */
namespace ixtaTra.Core.Models {
    public class SiteMain : SiteArea { }
}
