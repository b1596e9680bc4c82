/*
 * Kinds of page section. Some members carry a Description that differs from the member's own name.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum SectionType : byte
    {
        Empty = 0,
        Text = 1,
        Image = 2,
        /// <summary>
        /// This Description and those on Social, Pricing and Custom give a name other than the
        /// member's, such as "Slides" for Slider.
        /// </summary>
        [Description("Slides")]
        Slider = 3,
        Menu = 4,
        Form = 5,
        [Description("SocialLinks")]
        Social = 6,
        [Description("SubscriptionPlans")]
        Pricing = 7,
        Booking = 8,
        Products = 9,
        Navbar = 10,
        Path = 11,       // Navigation Path (Breadcrumbs)
        Offer = 12,
        /// <summary>
        /// Custom and Embed sit at 254 and 255, the top of the byte range, apart from the values
        /// from 0 to 12 below them.
        /// </summary>
        [Description("CustomHtml")]
        Custom = 254,
        Embed = 255
    }
}
