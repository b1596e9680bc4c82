/*
 * Adds a creation time, plus the creating user's id and entity, to account-scoped entities.
 */
using System;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// CreatedByUserId is nullable, so a creating user need not be recorded.
    /// </summary>
    public interface IUserCreatedEntity : IAccountEntity
    {
        DateTime CreatedOn { get; set; }
        long? CreatedByUserId { get; set; }
        User CreatedByUser { get; set; }
    }
}
