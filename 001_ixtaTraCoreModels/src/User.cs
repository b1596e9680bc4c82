using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Identity service user.
    /// </summary>
    public class User : AccountEntity<long>
    {
        /// <summary>
        /// Internal navigation property.
        /// </summary>
        public virtual Account Account { get; set; }

        /// <summary>
        /// 1:1 relation to Contact.
        /// </summary>
        public virtual Contact Contact { get; set; }

        /// <summary>
        /// Gets the collection of wishlist items.
        /// </summary>
        public virtual ICollection<UserWishlistItem> WishlistItems { get; set; }

        /// <summary>
        /// User's email address.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// User's username.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Password hash.
        /// </summary>
        public Guid Password { get; set; }

        /// <summary>
        /// First name (required by some premium services).
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Last name (required by some premium services).
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// IP address from which the user was first registered.
        /// </summary>
        public byte[] CreatedFromIpAddress { get; set; }

        /// <summary>
        /// Browser user agent string from which the user was first registered.
        /// </summary>
        public string CreatedFromUserAgent { get; set; }

        /// <summary>
        /// Continent or country code from which the user was first registered.
        /// </summary>
        public string CreatedFromCountryCode { get; set; }

        /// <summary>
        /// Flags the user as active (non-deletable flag to avoid unlimited record reuse).
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Allows cloning the user to store email marketing information for a user.
        /// </summary>
        public byte CloneId { get; set; }

        /// <summary>
        /// The date of the last login (UTC).
        /// </summary>
        public DateTime? LastLoginOn { get; set; }

        /// <summary>
        /// The date of the last logout (UTC).
        /// </summary>
        public DateTime? LastLogoutOn { get; set; }

        /// <summary>
        /// Last login token used for automatic login.
        /// </summary>
        public Guid? LoginToken { get; set; }

        /// <summary>
        /// Expiration date of the token (UTC).
        /// </summary>
        public DateTime? LoginTokenExpiresOn { get; set; }

        /// <summary>
        /// Activation key used for account activation.
        /// </summary>
        public Guid? ActivationKey { get; set; }

        /// <summary>
        /// Activation key expiration date (UTC).
        /// </summary>
        public DateTime? ActivationKeyExpiresOn { get; set; }

        /// <summary>
        /// The date when the account was activated (UTC).
        /// </summary>
        public DateTime? ActivatedOn { get; set; }

        /// <summary>
        /// Public key used for the login widget integration.
        /// </summary>
        public Guid? PublicKey { get; set; }

        /// <summary>
        /// Reset password key.
        /// </summary>
        public Guid? ResetPasswordKey { get; set; }

        /// <summary>
        /// Reset password key expiration date (UTC).
        /// </summary>
        public DateTime? ResetPasswordKeyExpiresOn { get; set; }

        /// <summary>
        /// User preferences information.
        /// </summary>
        public virtual UserPreferences Preferences { get; set; }

        /// <summary>
        /// Readonly user composite name.
        /// </summary>
        public virtual UserCompositeName CompositeName { get; private set; }

        /// <summary>
        /// User roles.
        /// </summary>
        public virtual ICollection<UserRole> Roles { get; set; } = new List<UserRole>();

        /// <summary>
        /// Built-in roles the platform understands.
        /// </summary>
        public BuiltInRole BuiltInRoles { get; set; }

        /// <summary>
        /// The user's personal shopping cart.
        /// </summary>
        public long? CartId { get; set; }

        /// <summary>
        /// The user's personal shopping cart.
        /// </summary>
        public virtual Cart Cart { get; set; }

        /// <summary>
        /// User dashboard definition.
        /// </summary>
        public virtual UserDashboard Dashboard { get; set; } = new UserDashboard();
    }
}
