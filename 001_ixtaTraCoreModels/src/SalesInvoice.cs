/*
 * Defines the sales invoice entity and its related records: downloads, links between invoices,
 * per-rate VAT totals of a sale, and billing series. An invoice builds its display number from an
 * optional series code, a zero-padded serial and its invoice type's prefix. It picks the type's
 * native or international name by comparing its own language with the language of the invoice
 * type's country.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class SalesInvoice : AccountEntity<long>
    {
        public long CustomerId { get; set; }
        public virtual Customer Customer { get; set; }

        public long SaleId { get; set; }
        public virtual Sale Sale { get; set; }

        public DateTime IssuedOn { get; set; }

        public DateTime? DueOn { get; set; }

        public DateTime? VoidedOn { get; set; }

        public long? VoidedByUserId { get; set; }

        public string LanguageCode { get; set; }

        public string DateFormat { get; set; }
        
        public string TimeFormat { get; set; }

        public string CurrencyCode { get; set; }
        public virtual Currency Currency { get; set; }

        public string CountryCode { get; set; }

        public short InvoiceTypeCode { get; set; }
        public virtual CountryInvoiceType InvoiceType { get; set; }

        /// <summary>
        /// Needs InvoiceType and its Country loaded, or it throws. It returns the native name only
        /// when the invoice language equals that country's language.
        /// </summary>
        public string GetInvoiceTypeName() =>
            LanguageCode == InvoiceType.Country.LanguageCode
                ? InvoiceType.NativeName
                : InvoiceType.InternationalName;

        public Guid PublicKey { get; set; }

        public InventoryMovementReason? DeliveryReason { get; set; }

        public string SeriesCode { get; set; }

        public int SerialNumber { get; set; }

        /// <summary>
        /// The setter is private, so this cannot be assigned from outside. GetDocumentNumber
        /// computes the number from SeriesCode and SerialNumber and does not read this property.
        /// </summary>
        public string DocumentNumber { get; private set; }

        /// <summary>
        /// The serial is padded to ten digits. SeriesCode "A" with serial 42 gives "A-0000000042".
        /// Without a series code, null concatenates as empty and the result is "0000000042".
        /// </summary>
        public string GetDocumentNumber()
        {
            return (SeriesCode.HasValue() ? SeriesCode + "-" : null)
                    + SerialNumber.ToString("0000000000");
        }

        /// <summary>
        /// Prepends the invoice type prefix and a dash. A prefix P with the example above gives
        /// "P-A-0000000042", and InvoiceType must be loaded.
        /// </summary>
        public string GetFullNumber()
        {
            return InvoiceType.Prefix 
                    + "-" 
                    + GetDocumentNumber();
        }

        public string Comments { get; set; }

        public DateTime? SentOn { get; set; }

        public string JsonData { get; set; }

        public string HtmlData { get; set; }

        public byte[] PdfData { get; set; }

        public long? MyDataInvoiceId { get; set; }

        public string MyDataErrorMessage { get; set; }

        public virtual ICollection<SalesInvoiceDownload> Downloads { get; set; } 
            = new List<SalesInvoiceDownload>();

        public virtual ICollection<SalesInvoiceRelation> RelatedInvoices { get; set; } 
            = new List<SalesInvoiceRelation>();
    }

    public class SalesInvoiceDownload : IAccountEntity
    {
        public int AccountId { get; set; }

        public long InvoiceId { get; set; }

        public DateTime DownloadedOn { get; set; }

        public byte[] IpAddress { get; set; }

        public string UserAgent { get; set; }
    }

    public class SalesInvoiceRelation : IAccountEntity
    {
        public int AccountId { get; set; }

        public long InvoiceId { get; set; }

        public long RelatedInvoiceId { get; set; }
        public virtual SalesInvoice RelatedInvoice { get; set; }
    }

    public class SaleVatTotal : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        public decimal VatRate { get; set; }

        public short? CountryVatRateId { get; set; }

        public decimal TotalNetPrice { get; set; }

        public decimal TotalVatAmount { get; set; }
    }

    public class BillingSeries : AccountEntity<string>
    {
        public string Description { get; set; }
    }

}
