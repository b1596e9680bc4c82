/*
 * Footer area that adds a text colour, light by default, and an initially empty list of rows.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class SiteFooter : SiteArea
    {        
        public BootstrapTextColor TextColor { get; set; } = BootstrapTextColor.Light;
        
        public virtual ICollection<SiteFooterRow> Rows { get; set; } = new List<SiteFooterRow>();
    }
}
