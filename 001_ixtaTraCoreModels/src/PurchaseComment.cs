/*
 * Stores one comment on a purchase, numbered by a short CommentId, with an optional creating user
 * and a creation time that defaults to UTC now at construction.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class PurchaseComment : IAccountEntity, IUserCreatedEntity
    {
        public int AccountId { get; set; }

        public long PurchaseId { get; set; }

        public virtual Purchase Purchase { get; set; }

        public short CommentId { get; set; }

        public string Comments { get; set; }

        public long? CreatedByUserId { get; set; }

        public virtual User CreatedByUser { get; set; }

        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }
}
