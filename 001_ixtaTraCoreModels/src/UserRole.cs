namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Role user.
    /// </summary>
    public class UserRole : IAccountEntity
    {
        /// <summary>
        /// Account ID.
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// User ID.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// Role ID.
        /// </summary>
        public long RoleId { get; set; }

        /// <summary>
        /// Internal navigation property.
        /// </summary>
        public virtual Role Role { get; set; }
    }
}
