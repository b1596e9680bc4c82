/*
 * Adds a nullable update time and updating user id to account-scoped entities.
 */
using System;

namespace ixtaTra.Core.Models
{
    public interface IUserUpdatedEntity : IAccountEntity
    {
        DateTime? UpdatedOn { get; set; }
        long? UpdatedByUserId { get; set; }
    }
}
