/*
 * Finds a page's special type from how far its Id sits above its SiteId.
 */
using System;

namespace ixtaTra.Core.Models
{
    public static class SitePageExtensions
    {
        public static SpecialPageType? GetSpecialPageType(this SitePage page)
        {
            // Example: SiteId 1000 and Id 1003 give 3, returned when 3 is a defined
            // SpecialPageType; Id 900 gives -100, so null. The range check keeps Convert.ToByte
            // from overflowing.
            var pageTypeValue = page.Id - page.SiteId;

            if (pageTypeValue >= 0 && pageTypeValue <= byte.MaxValue)
            {
                var pageType = Convert.ToByte(pageTypeValue);

                if (Enum.IsDefined(typeof(SpecialPageType), pageType))
                    return (SpecialPageType)pageType;
            }

            return default;
        }
    }
}
