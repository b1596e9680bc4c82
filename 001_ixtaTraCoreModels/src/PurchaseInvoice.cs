/*
 * Records a supplier invoice for a purchase, including its type, number, dates and an optional
 * attached file.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class PurchaseInvoice : AccountEntity<long>
    {
        public long SupplierId { get; set; }

        public virtual Supplier Supplier { get; set; }

        public long PurchaseId { get; set; }

        public virtual Purchase Purchase { get; set; }

        public DateTime IssuedOn { get; set; }

        public DateTime? VoidedOn { get; set; }

        public string CountryCode { get; set; }

        public short InvoiceTypeCode { get; set; }

        public virtual CountryInvoiceType InvoiceType { get; set; }

        public InventoryMovementReason? DeliveryReason { get; set; }

        public string DocumentNumber { get; set; }

        /// <summary>
        /// Joins the invoice type prefix and the document number: Prefix "INV" and DocumentNumber
        /// "42" give "INV-42"; InvoiceType must be loaded, or this throws NullReferenceException.
        /// </summary>
        public string GetFullNumber() => InvoiceType.Prefix + "-" + DocumentNumber;

        public string Comments { get; set; }

        public DateTime? ReceivedOn { get; set; }

        public string ContentType { get; set; }

        public string FileType { get; set; }

        /// <summary>
        /// Raw file bytes, described by ContentType and FileType.
        /// </summary>
        public byte[] FileData { get; set; }
    }
}
