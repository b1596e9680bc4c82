/*
 * Display and layout options for the wishlist page; the wishlist is enabled by default and the
 * product summary is hidden.
 */
namespace ixtaTra.Core.Models {
    /// <summary>
    /// Present design of the wishlist page.
    /// </summary>
    public class WishlistSettings {
        public bool IsEnabled { get; set; } = true;

        public bool ShowProductSummary { get; set; } = false;
        public ImageFit ImageFit { get; set; }

        /// <summary>
        /// Defaults to zero, since no initializer is given.
        /// </summary>
        public byte ProductsPerRow { get; set; }

        /// <summary>
        /// Image dimensions will automatically adjust to the screen size.
        /// </summary>
        public byte? ProductImageHeight { get; set; }

        public byte? ProductImagePadding { get; set; }
    }
}
