/*
 * Visual settings for the page body: container, background color or custom color, font size and
 * optional padding.
 */
namespace ixtaTra.Core.Models {
    /// <summary>
    /// Represents the presentational application of this page.
    /// </summary>
    public class PageBody {
        public BootstrapContainer Container { get; set; }
        public BootstrapBackgroundColor BackgroundColor { get; set; }
        public string? BackgroundCustomColor { get; set; }

        public HtmlFontSize FontSize { get; set; }

        public byte? PaddingX { get; set; }
        public byte? PaddingY { get; set; }
    }
}
