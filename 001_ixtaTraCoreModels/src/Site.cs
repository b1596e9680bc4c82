/*
 * A hosted shop site that belongs to an account. It holds scalar settings for shopping, theme,
 * time formats, mail sender, scripts and push keys, plus the site's domain bindings, currencies,
 * social links, previews and pages. The header, footer, main area, body, checkout settings and
 * wishlist settings start as new instances, so a freshly built Site never has a null layout part.
 * The allowed checkout methods here pair with CheckoutSettings.GetDownPaymentFor, which gives the
 * down payment percentage for each method.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models {
    public class Site : AccountEntity<long> {
        #region Relationship properties

        /// <summary>
        /// Required navigation to the owning account; the null-forgiving default only holds until
        /// the entity is loaded or assigned.
        /// </summary>
        public virtual Account Account { get; set; } = null!;

        #endregion

        #region Scalar properties

        /// <summary>
        /// This is the site name (not the title) and doesn't have to be unique.
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// Returns true for sites of resellers. This is ia read-only field as it is set only during insert.
        /// </summary>
        public bool IsResellerSite { get; set; } = false;

        public bool VatIncluded { get; set; } = true;
        public bool AllowShopping { get; set; } = true;
        public bool AllowRegister { get; set; } = true;

        /// <summary>
        /// Optional theme; a null value leaves the theme unset.
        /// </summary>
        public BootstrapTheme? ThemeId { get; set; }
        /// <summary>
        /// Foreign key for Logo; both are nullable, so a site may have no logo.
        /// </summary>
        public Guid? LogoId { get; set; }
        public virtual ImageFile? Logo { get; set; }

        public BrandStyle BrandStyle { get; set; }

        /// <summary>
        /// TimeZone and DateFormat are required strings, while TimeFormat may be null.
        /// </summary>
        public string TimeZone { get; set; } = null!;
        public string DateFormat { get; set; } = null!;
        public string? TimeFormat { get; set; }

        public string? MailSenderName { get; set; }
        public string? MailSenderAddress { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned or loaded, unlike Bindings and
        /// Currencies below.
        /// </summary>
        public virtual ICollection<SiteEventHandler>? EventHandlers { get; set; }

        public string? CdnRoot { get; set; }
        public string? GoogleTagManagerKey { get; set; }

        /// <summary>
        /// Which checkout methods the site offers; the down payment for each one is read through
        /// CheckoutSettings.GetDownPaymentFor.
        /// </summary>
        public CheckoutMethod AllowedCheckoutMethods { get; set; }

        /// <summary>
        /// When true, the names of the pages are translated into the default languages by replacing each space with dash.
        /// E.g. "Terms and Conditions" becomes "terms-and-conditions". When false, the page Guids are used by default. 
        /// </summary>
        public bool UseTranslatedPaths { get; set; } = false;

        public virtual ICollection<SitePreview>? Previews { get; set; }

        public bool UseAsTemplate { get; set; } = false;

        /// <summary>
        /// Bindings and Currencies start as empty lists, so adding to them on a new site needs no
        /// null check.
        /// </summary>
        public virtual ICollection<SiteBinding> Bindings { get; set; } = new List<SiteBinding>();
        public virtual ICollection<SiteCurrency> Currencies { get; set; } = new List<SiteCurrency>();

        /// <summary>
        /// Additional style to the site which can be taken from another site.
        /// </summary>
        public string? CustomStyle { get; set; }

        /// <summary>
        /// Additional javascript to the site which can be taken from another site.
        /// </summary>
        public string? CustomScript { get; set; }

        /// <summary>
        /// VAPID key pair as used by the Web Push standard, alongside the switch that turns push
        /// notifications on.
        /// </summary>
        public string? VapidPublicKey { get; set; }
        public string? VapidPrivateKey { get; set; }
        public bool EnablePushNotifications { get; set; }

        public virtual ICollection<SocialLink> SocialLinks { get; set; } = new List<SocialLink>();

        #endregion

        #region Structural properties

        /// <summary>
        /// Each structural part is created on construction, so code can set its fields without
        /// first building the object.
        /// </summary>
        public virtual SiteHeader Header { get; set; } = new();
        public virtual SiteFooter Footer { get; set; } = new();
        public virtual SiteMain Main { get; set; } = new();
        public virtual PageBody Body { get; set; } = new();

        /// <summary>
        /// Not to be confused with the collection of other conditions
        /// that may have common parts with possibly other sites.
        /// </summary>
        public virtual CheckoutSettings CheckoutSettings { get; set; } = new();

        public virtual ICollection<SitePage> Pages { get; set; } = new List<SitePage>();
        public virtual WishlistSettings Wishlist { get; set; } = new();

        #endregion
    }
}
