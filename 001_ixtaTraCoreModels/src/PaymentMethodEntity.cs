/*
 * Base for concrete payment method kinds that sit over a shared PaymentMethod record with the same
 * Id and AccountId. Subclasses supply the payment type and display name. The explicit
 * IUserCreatedEntity members forward audit fields to that record, and GetPaymentMethod creates the
 * record on the first write if none is attached.
 */
using System;

namespace ixtaTra.Core.Models
{
        public abstract class PaymentMethodEntity : IAccountEntity, IEntity<long>, IUserCreatedEntity
        {
                public long Id { get; set; }

                public int AccountId { get; set; }

                public virtual PaymentMethod PaymentMethod { get; set; }

                /// <summary>
                /// Get PaymentMethod, if doesn't exists create a new one
                /// </summary>        
                protected PaymentMethod GetPaymentMethod() => PaymentMethod ?? (PaymentMethod = new PaymentMethod { Id = Id, AccountId = AccountId, PaymentType = GetPaymentType() });

                /// <summary>
                /// GetPaymentMethod reads this when it builds a new record, so it fixes that
                /// record's type.
                /// </summary>
                protected abstract PaymentType GetPaymentType();

                public abstract string GetName();

                #region IUserCreatedEntity

                DateTime IUserCreatedEntity.CreatedOn
                {
                        // A read never creates the record; with none attached it reports the
                        // current UTC time, so two reads can differ.
                        get => PaymentMethod?.CreatedOn ?? DateTime.UtcNow;
                        // A write creates the PaymentMethod if it is missing, copying Id and
                        // AccountId at that moment, so set both before any audit field.
                        set => GetPaymentMethod().CreatedOn = value;
                }

                long? IUserCreatedEntity.CreatedByUserId
                {
                        get => PaymentMethod?.CreatedByUserId;
                        set => GetPaymentMethod().CreatedByUserId = value;
                }

                User IUserCreatedEntity.CreatedByUser
                {
                        get => PaymentMethod?.CreatedByUser;
                        set => GetPaymentMethod().CreatedByUser = value;
                }

                #endregion
        }
}
