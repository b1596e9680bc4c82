/*
 * Models a customer's recurring subscription to products and derives facts from it. Status is
 * recomputed on every read from the cancellation, suspension, start and expiry dates. The
 * extension methods read the loaded Account, Items and each item's Product: one checks for a
 * reseller platform plan, one parses that plan's features into account limits, and one builds a
 * new Sale that renews the subscription with prices recomputed for the customer's VAT. Navigation
 * properties left null make them throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class CustomerSubscription : AccountEntity<long>, IUserUpdatedEntity
    {
        public virtual Account Account { get; set; }
        public long? SaleId { get; set; }
        public virtual Sale Sale { get; set; }
        /// <summary>
        /// Every new instance gets a fresh random Guid; assigning a stored value replaces it.
        /// </summary>
        public Guid PublicKey { get; set; } = Guid.NewGuid();
        public long CustomerId { get; set; }
        public virtual Customer Customer { get; set; }
        public long? SellerId { get; set; }
        public virtual Seller Seller { get; set; }
        public string Preferences { get; set; }
        public DateTime? SubscribedOn { get; set; }
        public DateTime? RenewedOn { get; set; }
        public DateTime? ExpiresOn { get; set; }
        public bool AutoRenew { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public long? UpdatedByUserId { get; set; }
        public DateTime? SuspendedOn { get; set; }
        public string SuspensionReason { get; set; }
        public long? SuspendedByUserId { get; set; }
        public virtual User SuspendedByUser { get; set; }
        public DateTime? CancelledOn { get; set; }
        public string CancellationReason { get; set; }
        public long? CancelledByUserId { get; set; }
        public virtual User CancelledByUser { get; set; }
        public CheckoutMethod CheckoutMethod { get; set; }
        public long? PaymentProviderId { get; set; }
        public virtual PaymentProvider PaymentProvider { get; set; }
        public string RecurringBillingToken { get; set; }
        /// <summary>
        /// By default a subscription bills every one month; Delay starts from BillingCycle's
        /// parameterless constructor.
        /// </summary>
        public virtual BillingCycle BillingCycle { get; set; } = new BillingCycle(1, TimeInterval.Months);
        public virtual BillingCycle Delay { get; set; } = new BillingCycle();

        /// <summary>
        /// Checks run in a fixed order and the first match wins: cancelled beats suspended, which
        /// beats not started, which beats expired. NotStarted means there is neither a start nor an
        /// expiry date, or the start is later than now. Expiry is compared with the start of the
        /// current UTC day, so a subscription that expired earlier today is still Active.
        /// Comparisons with null are false, so a start date with no expiry is Active.
        /// </summary>
        public SubscriptionStatus Status
        {
            get
            {
                if (CancelledOn.HasValue)
                    return SubscriptionStatus.Cancelled;
                if (SuspendedOn.HasValue)
                    return SubscriptionStatus.Suspended;
                if ((!SubscribedOn.HasValue && !ExpiresOn.HasValue) || SubscribedOn > DateTime.UtcNow)
                    return SubscriptionStatus.NotStarted;
                if (ExpiresOn < DateTime.UtcNow.Date)
                    return SubscriptionStatus.Expired;

                return SubscriptionStatus.Active;
            }
            // Empty setter: assigned values are dropped and the getter always recomputes.
            protected set { }
        }

        public virtual ICollection<CustomerSubscriptionItem> Items { get; set; } = new List<CustomerSubscriptionItem>();
        public virtual ICollection<CustomerSubscriptionCustomField> CustomFields { get; set; } = new List<CustomerSubscriptionCustomField>();
        /// <summary>
        /// CreateRenewal sets SubscriptionId on the Sale it builds but does not add that Sale here.
        /// </summary>
        public virtual ICollection<Sale> Renewals { get; set; } = new List<Sale>();
    }

    public class CustomerSubscriptionItem : IAccountEntity
    {
        public int AccountId { get; set; }
        public long SubscriptionId { get; set; }
        public short ItemId { get; set; }
        public long ProductId { get; set; }
        public virtual Product Product { get; set; }
        public long? VariantId { get; set; }
        public virtual ProductVariant Variant { get; set; }
        public string Description { get; set; }
        public decimal Quantity { get; set; }
        public decimal? OriginalPrice { get; set; }
        public decimal CurrentPrice { get; set; }
        public bool VatIncluded { get; set; }
        public string RecurringBillingToken { get; set; }
    }

    public class CustomerSubscriptionCustomField
    {
        public int AccountId { get; set; }
        public long SubscriptionId { get; set; }
        public long FieldId { get; set; }
        public virtual CustomField Field { get; set; }
        public string Value { get; set; }
    }

    public static class CustomerSubscriptionExtensions
    {
        public static bool HasResellerPlatformPlan(this CustomerSubscription subscription)
        {
            return subscription.Account.IsResellerAccount && subscription.Items.Any(e => e.Product.Type == ProductType.SubscriptionService && e.Product.ResellerSubscriptionType == ResellerSubscriptionType.PlatformPlan);
        }

        public static AccountLimits GetAccountLimits(this CustomerSubscription subscription)
        {
            // Only the first platform-plan item counts; with none, the default limits are
            // returned.
            var platformitem = subscription.Items.FirstOrDefault(e => e.Product.Type == ProductType.SubscriptionService && e.Product.ResellerSubscriptionType == ResellerSubscriptionType.PlatformPlan);
            if (platformitem == null)
            {
                return AccountLimits.Default;
            }

            // ToDictionary throws ArgumentException if two features share a name. A MaxProducts
            // value that does not parse as a long makes TryParse fail and falls back to the
            // default.
            var features = platformitem.Product.Features.ToDictionary(e => e.Feature.Name, e => e.Value);
            if (!long.TryParse(features.Get("MaxProducts"), out long maxproducts))
            {
                maxproducts = AccountLimits.Default.MaxProducts;
            }

            // MaxDiskSpace is read as a count, a space and an optional unit name; a count that
            // does not parse keeps the default count and the Bytes unit.
            var diskSpaceUnit = BytesUnit.Bytes;
            long maxdiskspace = AccountLimits.Default.MaxDiskSpace;
            var values = features.Get("MaxDiskSpace")?.Split(' ');
            if (values != null && values.Length > 0)
            {
                if (!long.TryParse(values[0], out maxdiskspace))
                {
                    maxdiskspace = AccountLimits.Default.MaxDiskSpace;
                }
                else if (values.Length > 1 && !Enum.TryParse(values[1], true, out diskSpaceUnit))
                {
                    // Enum.TryParse writes the default enum value when it fails, so Bytes is
                    // restored here; units match ignoring case, and numeric strings are also
                    // accepted.
                    diskSpaceUnit = BytesUnit.Bytes;
                }
            }
            // The disk limit is the count times the unit's numeric enum value; the multiplication
            // is not wrapped in checked, so overflow follows the project's arithmetic setting.
            return new AccountLimits
            {
                MaxProducts = maxproducts,
                MaxDiskSpace = maxdiskspace * (long)diskSpaceUnit
            };
        }

        public static Sale CreateRenewal(this CustomerSubscription subscription)
        {
            var currencydecimals = subscription.Account.Preferences.Currency.Decimals;
            // Custom fields are copied into new SaleCustomField rows, and PaymentOnDelivery is
            // true only when the checkout method is PaymentOnDelivery.
            return new Sale
            {
                SubscriptionId = subscription.Id,
                AccountId = subscription.AccountId,
                Currency = subscription.Account.Preferences.Currency,
                CurrencyCode = subscription.Account.Preferences.CurrencyCode,
                CustomerId = subscription.CustomerId,
                Preferences = subscription.Preferences,
                SellerId = subscription.SellerId,
                CustomFields = subscription.CustomFields.Select(e => new SaleCustomField
                {
                    Field = e.Field,
                    FieldId = e.FieldId,
                    Value = e.Value
                }).ToList(),
                Order = new SalesOrder
                {
                    CheckoutMethod = subscription.CheckoutMethod,
                    PaymentOnDelivery = subscription.CheckoutMethod == CheckoutMethod.PaymentOnDelivery
                },
                Items = subscription.Items.Select((e, i) =>
                {
                    // The VAT rate is chosen for this customer through GetVatConfig, which also
                    // copes with a null Customer.
                    var vatrate = e.Product.VatRate.GetVatRateFor(subscription.Customer.GetVatConfig());
                    // The list price is OriginalPrice when set, otherwise CurrentPrice, and the
                    // discount is list net minus current net. Example without VAT included:
                    // OriginalPrice 100 and CurrentPrice 80 give UnitPrice 100, UnitNetPrice 80
                    // and UnitDiscount 20; with OriginalPrice null the discount is 0.
                    var price = e.OriginalPrice ?? e.CurrentPrice;
                    // When VatIncluded is true, stored prices carry the product's own VAT rate, so
                    // that rate is removed for the net prices and swapped for the customer's rate
                    // in the gross price; otherwise the customer's rate is added.
                    var unitprice = e.VatIncluded ? price.RemoveTax(e.Product.VatRate.Value, currencydecimals) : price;
                    var unitnetprice = e.VatIncluded ? e.CurrentPrice.RemoveTax(e.Product.VatRate.Value, currencydecimals) : e.CurrentPrice;
                    var unitgrossprice = e.VatIncluded ? e.CurrentPrice.ChangeTax(e.Product.VatRate.Value, vatrate, currencydecimals) : e.CurrentPrice.AddTax(vatrate, currencydecimals);
                    // ItemId numbers items from 1 in list order, and TotalWeight is the product
                    // weight times quantity.
                    var item = new SaleItem
                    {
                        ItemId = (short)(i + 1),
                        CurrencyDecimals = currencydecimals,
                        ProductId = e.ProductId,
                        VariantId = e.VariantId,
                        Description = e.Description,
                        Quantity = e.Quantity,
                        SubscriptionId = subscription.Id,
                        TotalWeight = e.Product.Weight * e.Quantity,
                        UnitPrice = unitprice,
                        UnitDiscount = unitprice - unitnetprice,
                        UnitNetPrice = unitnetprice,
                        VatRate = vatrate,
                        UnitGrossPrice = unitgrossprice,
                    };

                    // Set after the initializer and before CalculatePrices: the gross price is the
                    // base for VAT-included items and the net price otherwise.
                    item.BasicPriceField = e.VatIncluded ? PriceField.UnitGrossPrice : PriceField.UnitNetPrice;
                    item.BasicDiscountField = DiscountField.UnitDiscount;
                    item.CalculatePrices();
                    return item;
                }).ToList()
            };
        }
    }
}
