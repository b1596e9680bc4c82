/*
 * Records a payment from a customer, optionally linked to a sale, a stored payment method and a
 * provider order, with its status and transaction number. CustomersDailyCashTotal holds one
 * cashier's total for one date.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class CustomerPayment : AccountEntity<long>
    {
        public long CustomerId { get; set; }
        public virtual Customer Customer { get; set; }
        /// <summary>
        /// SaleId and PaymentMethodId are both nullable, so a payment may name neither a sale nor a
        /// stored method, while PaymentType is always required.
        /// </summary>
        public long? SaleId { get; set; }
        public virtual Sale Sale { get; set; }
        public DateTime PaidOn { get; set; }
        public DateTime DatePaid { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }
        public PaymentType PaymentType { get; set; }
        public long? PaymentMethodId { get; set; }
        public virtual PaymentMethod PaymentMethod { get; set; }
        public PaymentProviderType? ProviderType { get; set; }
        public string ProviderOrderCode { get; set; }
        public PaymentStatus Status { get; set; }
        public string TransactionNumber { get; set; }
        public bool IsSystemGenerated { get; set; }
    }

    public class CustomersDailyCashTotal : IAccountEntity
    {
        public int AccountId { get; set; }
        public DateTime Date { get; set; }
        public long CashierId { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
