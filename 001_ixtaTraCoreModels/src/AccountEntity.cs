/*
 * Base for account-scoped records keyed by TKey, with a UTC creation stamp and an optional
 * creator, plus an Id lookup over entity sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public abstract class AccountEntity<TKey> : IEntity<TKey>, IUserCreatedEntity, IAccountEntity
    {
        public TKey Id { get; set; }

        public int AccountId { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

        public long? CreatedByUserId { get; set; }

        public virtual User CreatedByUser { get; set; }
    }

    public static class EntityExtensions
    {
        /// <summary>
        /// Scans linearly with static object.Equals, so a null key matches a null Id, and an empty
        /// source returns false.
        /// </summary>
        public static bool ContainsKey<TKey>(this IEnumerable<IEntity<TKey>> source, TKey key)
        {
            return source.Any(e => Equals(e.Id, key));
        }
    }
}
