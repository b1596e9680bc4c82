/*
 * Records payments to suppliers, optionally tied to a purchase and a payment method, and a daily
 * cash total per cashier.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class SupplierPayment : AccountEntity<long>
    {
        public long SupplierId { get; set; }

        public virtual Supplier Supplier { get; set; }
        
        /// <summary>
        /// Null for a payment not linked to any purchase.
        /// </summary>
        public long? PurchaseId { get; set; }

        public virtual Purchase Purchase { get; set; }

        public DateTime PaidOn { get; set; }

        public DateTime DatePaid { get; set; }

        public decimal Amount { get; set; }

        public string Description { get; set; }

        public PaymentType PaymentType { get; set; }

        /// <summary>
        /// Null when no payment method is recorded.
        /// </summary>
        public long? PaymentMethodId { get; set; }

        public virtual PaymentMethod PaymentMethod { get; set; }
        
        public string TransactionNumber { get; set; }
    }

    public class SuppliersDailyCashTotal
    {
        public int AccountId { get; set; }  

        public long CashierId { get; set; }
                
        public DateTime Date { get; set; }

        public decimal TotalAmount { get; set; }
    }
}
