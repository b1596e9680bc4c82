/*
 * Models a purchase from a supplier: header data, optional order and inventory location, line
 * items, fees, payments, invoices and comments, plus precomputed totals held as separate entities.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class Purchase : AccountEntity<long>
    {
        public long SupplierId { get; set; }

        public virtual Supplier Supplier { get; set; }

        public long? InventoryLocationId { get; set; }

        public virtual InventoryLocation InventoryLocation { get; set; }

        public string CurrencyCode { get; set; }

        public virtual Currency Currency { get; set; }

        public int OrderNumber { get; set; }

        public string SupplierOrderNumber { get; set; }

        public virtual PurchaseOrder Order { get; set; }

        /// <summary>
        /// The totals have private setters and no initializer, so they are null on a new Purchase
        /// and are never recomputed from Items, Fees or Payments in this class.
        /// </summary>
        public virtual PurchaseItemsTotals ItemsTotals { get; private set; }

        public virtual PurchaseFeesTotals FeesTotals { get; private set; }

        public virtual PurchasePaymentsTotals PaymentsTotals { get; private set; }

        /// <summary>
        /// Defaults to the UTC time at which the object is constructed.
        /// </summary>
        public DateTime OccurredOn { get; set; } = DateTime.UtcNow;

        public DateTime? UpdatedOn { get; set; }

        public long? UpdatedByUserId { get; set; }

        public string MigrationKey { get; set; }

        public string Preferences { get; set; }

        /// <summary>
        /// All five child collections start empty, so items can be added to them without null
        /// checks.
        /// </summary>
        public virtual ICollection<PurchaseItem> Items { get; set; } = new List<PurchaseItem>();

        public virtual ICollection<PurchaseFee> Fees { get; set; } = new List<PurchaseFee>();

        public virtual ICollection<PurchaseComment> Comments { get; set; } = new List<PurchaseComment>();

        public virtual ICollection<SupplierPayment> Payments { get; set; } = new List<SupplierPayment>();

        public virtual ICollection<PurchaseInvoice> Invoices { get; set; } = new List<PurchaseInvoice>();
    }
}
