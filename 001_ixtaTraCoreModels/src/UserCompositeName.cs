namespace ixtaTra.Core.Models
{

    /// <summary>
    /// Contains a user's composite name.
    /// </summary>
    public class UserCompositeName
    {
        /// <summary>
        /// Account the user belongs to.
        /// </summary>
        public int AccountId { get; set; }

        /// <summary>
        /// User's ID.
        /// </summary>
        public long UserId { get; set; }

        /// <summary>
        /// Formatted user name (FirstName + ' ' + LastName).
        /// </summary>
        public string FullName { get; set; }
    }
}
