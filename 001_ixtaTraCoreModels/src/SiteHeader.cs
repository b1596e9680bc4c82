/*
 * Shared area styling for header and footer: an optional container, a background colour choice and
 * a custom colour string; the header adds rows.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public abstract class SiteArea
    {
        public BootstrapContainer? Container { get; set; }

        public BootstrapBackgroundColor BackgroundColor { get; set; }

        public string BackgroundCustomColor { get; set; }
    }

    public class SiteHeader : SiteArea
    {
        public virtual ICollection<SiteHeaderRow> Rows { get; set; } = new List<SiteHeaderRow>();
    }
}
