/*
 * Models a sale for an account with its line items, fees, comments, custom fields and aggregate
 * totals, and adds extension methods that work on these models. GetTotalDue combines the item and
 * fee gross totals with the payments total. GetVatConfig takes the VAT location from the sales
 * order address before the customer contact. ActivateSubscriptions lazily renews or starts the
 * sale's running subscriptions. Item VAT amounts are not stored; they are derived as gross minus
 * net.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// A sale implements IImportableEntity&lt;SaleItem&gt;, and each SaleItem points back to it
    /// through SaleId.
    /// </summary>
    public class Sale : AccountEntity<long>, IImportableEntity<SaleItem>
    {
        public virtual Account Account { get; set; }

        /// <summary>
        /// Defaults to the UTC moment the instance is created, so callers that need another time
        /// must set it.
        /// </summary>
        public DateTime OccurredOn { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// Each new instance gets a fresh random Guid, so two sales built in memory differ unless
        /// one is assigned.
        /// </summary>
        public Guid PublicKey { get; set; } = Guid.NewGuid();

        public long? SubscriptionId { get; set; }

        public long CustomerId { get; set; }
        public virtual Customer Customer { get; set; }

        public long? SellerId { get; set; }
        public virtual Seller Seller { get; set; }

        public long? InventoryLocationId { get; set; }
        public virtual InventoryLocation InventoryLocation { get; set; }

        public long? LeadChannelId { get; set; }
        public virtual LeadChannel LeadChannel { get; set; }

        public string CurrencyCode { get; set; }
        public virtual Currency Currency { get; set; }

        public decimal ExchangeRate { get; set; }

        public virtual ICollection<SaleItem> Items { get; set; } = new List<SaleItem>();

        public virtual ICollection<SaleFee> Fees { get; set; } = new List<SaleFee>();

        public int OrderNumber { get; set; }
        public virtual SalesOrder Order { get; set; }

        public virtual Booking Booking { get; set; }

        public virtual ICollection<SaleComment> Comments { get; set; } = new List<SaleComment>();

        public virtual ICollection<CustomerPayment> Payments { get; set; } = new List<CustomerPayment>();

        public virtual ICollection<SalesInvoice> Invoices { get; set; } = new List<SalesInvoice>();

        public virtual ICollection<PaymentProcess> PaymentProcesses { get; set; } = new List<PaymentProcess>();

        public DateTime? ConfirmationEmailSentOn { get; set; }

        public DateTime? CheckoutCompletedOn { get; set; }

        public DateTime? RenewalOn { get; set; }

        /// <summary>
        /// Unlike the other collections this one has no initializer, so it is null on a new Sale
        /// until assigned.
        /// </summary>
        public virtual ICollection<SaleKey> PluginKeys { get; set; }

        public virtual ICollection<SaleVatTotal> VatTotals { get; set; } = new List<SaleVatTotal>();

        public virtual ICollection<CustomerSubscription> Subscriptions { get; set; } = new List<CustomerSubscription>();

        /// <summary>
        /// These three totals have private setters and cannot be assigned from outside Sale.
        /// GetTotalDue treats a null one as zero.
        /// </summary>
        public virtual SaleItemsTotals ItemsTotals { get; private set; }

        public virtual SaleFeesTotals FeesTotals { get; private set; }

        public virtual SalePaymentsTotals PaymentsTotals { get; private set; }

        public virtual ICollection<SaleCustomField> CustomFields { get; set; } 
            = new List<SaleCustomField>();

        public DateTime? UpdatedOn { get; set; }
        public long? UpdatedByUserId { get; set; }

        public string MigrationKey { get; set; }
        public string Preferences { get; set; }
    }

    public class SaleItem : ITradeItemEntity, IImportableEntityItem
    {
        //IImportableEntityItem
        long IImportableEntityItem.ParentId
        {
            // The import interface's parent id reads and writes SaleId, so setting it through the
            // interface links the item to its sale.
            get => SaleId;
            set => SaleId = value;
        }

        public int AccountId { get; set; }

        public long SaleId { get; set; }
        public virtual Sale Sale { get; set; }

        public short ItemId { get; set; }

        public long ProductId { get; set; }
        public virtual Product Product { get; set; }

        public long? VariantId { get; set; }
        public virtual ProductVariant Variant { get; set; }

        public string Description { get; set; }

        public DateTime? BookedFor { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal TotalPrice { get; set; }

        public decimal PercentageDiscount { get; set; }

        public decimal UnitDiscount { get; set; }

        public decimal TotalDiscount { get; set; }

        public decimal UnitNetPrice { get; set; }

        public decimal TotalNetPrice { get; set; }

        public decimal VatRate { get; set; }
        
        /// <summary>
        /// Computed from the unit prices rather than stored: UnitGrossPrice 12.40 and UnitNetPrice
        /// 10.00 give 2.40. The empty private setter discards any value assigned to it.
        /// </summary>
        public decimal UnitVatAmount
        {
            get => UnitGrossPrice - UnitNetPrice;
            private set { }
        }

        /// <summary>
        /// Computed in the same way from the line totals: TotalGrossPrice 37.20 and TotalNetPrice
        /// 30.00 give 7.20. Any assigned value is ignored.
        /// </summary>
        public decimal TotalVatAmount
        {
            get => TotalGrossPrice - TotalNetPrice;
            private set { }
        }

        public decimal UnitGrossPrice { get; set; }

        public decimal TotalGrossPrice { get; set; }

        public PriceField BasicPriceField { get; set; }
        public DiscountField BasicDiscountField { get; set; }

        public byte CurrencyDecimals { get; set; }

        public virtual ProductWeight TotalWeight { get; set; }

        public Guid ItemHashCode { get; set; }

        /// <summary>
        /// The rate either came from the country vat rate table or the product vat rate table, based on the selected vat tax type.
        /// </summary>
        public short? CountryVatRateId { get; set; }

        /// <summary>
        /// Items that have a subscription layout, will reference the common subscription record, and each one of those items will have a different subscription item code.
        /// </summary>
        public long? SubscriptionId { get; set; }

        /// <summary>
        /// Specifies the subscription period of the items associated with the subscription record. 
        /// </summary>
        public short? SubscriptionItemId { get; set; }

        public virtual CustomerSubscription Subscription { get; set; }
        public virtual CustomerSubscriptionItem SubscriptionItem { get; set; }
    }

    public class SaleFee : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        public short FeeId { get; set; }

        public FeeType FeeType { get; set; }

        public string Description { get; set; }

        public decimal NetAmount { get; set; }

        public decimal VatRate { get; set; }

        public decimal VatAmount { get; set; }

        public decimal GrossAmount { get; set; }

        public byte CurrencyDecimals { get; set; }

        public FeeField BasicFeeField { get; set; }
    }

    public class SaleItemsTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        public decimal TotalPrice { get; set; }

        public decimal TotalDiscount { get; set; }

        public decimal TotalNetPrice { get; set; }

        public decimal TotalVatAmount { get; set; }

        public decimal TotalGrossPrice { get; set; }
    }

    public class SaleFeesTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        public decimal TotalNetAmount { get; set; }

        public decimal TotalVatAmount { get; set; }

        public decimal TotalGrossAmount { get; set; }
    }

    public class SalePaymentsTotals : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        /// <summary>
        /// The amounts are nullable; GetTotalDue counts a missing TotalAmount as zero paid.
        /// </summary>
        public decimal? TotalAmount { get; set; }

        public decimal? CashAmount { get; set; }

        public decimal? BankTransferAmount { get; set; }

        public decimal? CreditCardAmount { get; set; }

        public decimal? OnlineAmount { get; set; }
    }

    public class SaleComment : IAccountEntity, IUserCreatedEntity 
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }
        public virtual Sale Sale { get; set; }

        public short CommentId { get; set; }

        public string Comments { get; set; }

        public long? CreatedByUserId { get; set; }
        public virtual User CreatedByUser { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;

    }

    public class SaleCustomField : IAccountEntity
    {
        public int AccountId { get; set; }

        public long SaleId { get; set; }

        public long FieldId { get; set;}

        public virtual CustomField Field { get; set; }

        public string Value { get; set; }
    }

    public class ProductsPerEntity
    {
        public long Id { get; set; }

        public string Products { get; set; }
    }

    public static class SaleExtensions
    {
        /// <summary>
        /// Missing item, fee or payment totals count as zero, but a null sale throws. Item gross
        /// 120 plus fee gross 5 minus payments 100 gives 25. The result is negative when payments
        /// exceed the gross amounts.
        /// </summary>
        public static decimal GetTotalDue(this Sale sale)
        {
            var grossTotal = (sale.ItemsTotals?.TotalGrossPrice ?? 0m)
                    + (sale.FeesTotals?.TotalGrossAmount ?? 0m);

            var total = grossTotal - (sale.PaymentsTotals?.TotalAmount ?? 0m);
           
            return total;
        }

        /// <summary>
        /// Returns true only for the two gross price fields; every other PriceField value returns
        /// false.
        /// </summary>
        public static bool IsVatInclusive(this PriceField priceField)
        {
            return
                priceField == PriceField.TotalGrossPrice ||
                priceField == PriceField.UnitGrossPrice;
        }

        /// <summary>
        /// A null sale, customer or order is allowed. IsVatExcempt is true only when the customer
        /// flag is exactly true. The location falls back from the order address, to the customer
        /// contact, to an empty CountryPostalCode, so it is never null.
        /// </summary>
        public static VatConfig GetVatConfig(this Sale sale)
        {
            var vatConfig = new VatConfig
            {
                IsVatExcempt = sale?.Customer?.IsVatExcempt == true,
                Location = sale?.Order?.GetCountryPostalCode()
                        ?? sale?.Customer?.Contact?.GetCountryPostalCode()
                        ?? new CountryPostalCode()
            };

            return vatConfig;
        }

        /// <summary>
        /// This is an iterator, so nothing changes until the result is enumerated, and enumerating
        /// it twice applies the changes twice. Only subscriptions with neither SuspendedOn nor
        /// CancelledOn are considered. A subscription with both dates set is renewed, one with
        /// neither is started, and one with only one of the two dates is skipped and not yielded.
        /// </summary>
        public static IEnumerable<CustomerSubscription> ActivateSubscriptions(this Sale sale)
        {
            var activeSubscriptions = sale.Subscriptions
                .Where(s => !s.SuspendedOn.HasValue && !s.CancelledOn.HasValue);

            foreach (var subscription in activeSubscriptions)
            {
                if (subscription.SubscribedOn.HasValue && subscription.ExpiresOn.HasValue)
                {
                    subscription.RenewedOn = DateTime.UtcNow;
                    // The cycle is added from the start of the day after the current expiry date.
                    // The time is then cut to midnight and one second removed, so the new expiry
                    // is the last second of the day before the computed date.
                    subscription.ExpiresOn = BillingCycleExtensions
                        .Add(subscription.ExpiresOn.Value.Date.AddDays(1), subscription.BillingCycle)
                        .Date
                        .AddSeconds(-1);

                    yield return subscription;
                    continue;
                }

                if (!subscription.SubscribedOn.HasValue && !subscription.ExpiresOn.HasValue)
                {
                    subscription.SubscribedOn = DateTime.UtcNow;

                    // A positive Delay replaces the billing cycle for the first period only; later
                    // renewals use BillingCycle.
                    var firstCycle = subscription.Delay.Value > 0
                        ? subscription.Delay
                        : subscription.BillingCycle;

                    // The first expiry is the subscription time plus the chosen cycle, cut to its
                    // date and minus one second. That is the last second of the day before the
                    // cycle ends.
                    subscription.ExpiresOn = BillingCycleExtensions
                        .Add(subscription.SubscribedOn.Value, firstCycle)
                        .Date
                        .AddSeconds(-1);

                    yield return subscription;
                }
            }
        }
    }

    public class SaleKey : EntityKey
    {
    }
}
