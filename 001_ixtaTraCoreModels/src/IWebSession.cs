/*
 * Gives a read-only view of a web session and a settable entity form. In the view SessionId is
 * required; in the entity form SessionId and UserId may both be null.
 */
using System;

namespace ixtaTra.Core.Models
{
    public interface IWebSession
    {
        int AccountId { get; }
        Guid SessionId { get; }
        long SiteId { get; }
        long DomainId { get; }
        long? UserId { get; }
    }

    public interface IWebSessionEntity : IAccountEntity
    {
        long SiteId { get; set; }
        Guid? SessionId { get; set; }
        long? UserId { get; set; }
    }
}
