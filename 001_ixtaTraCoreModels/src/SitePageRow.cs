/*
 * Holds row layout options and the page row type, which links rows to a page by PageId rather than
 * to a site.
 */
namespace ixtaTra.Core.Models
{
    public class RowStyle
    {
        public BootstrapContainer? Container { get; set; }

        public BootstrapBackgroundColor BackgroundColor { get; set; }

        public string BackgroundCustomColor { get; set; }

        /// <summary>
        /// New rows start as a single column unless told otherwise.
        /// </summary>
        public BootstrapColumnsCombination ColumnsCombination { get; set; } = BootstrapColumnsCombination.OneColumn;

        public BootstrapColumnsDisplayOrder ColumnsDisplayOrder { get; set; }

        public bool HasPaddingX { get; set; }

        /// <summary>
        /// Stored as a byte, so the value ranges from 0 to 255.
        /// </summary>
        public byte PaddingX { get; set; }

        public bool SpaceBefore { get; set; }

        public bool SpaceAfter { get; set; }

        public bool AddSeparator { get; set; }
    }

    public class SitePageRow : SiteAreaRow<SitePageSection>
    {
        public long PageId { get; set; }
    }
}
