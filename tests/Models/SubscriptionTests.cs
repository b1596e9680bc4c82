/*
 * Checks subscription models through xUnit facts: activating the subscriptions of a sale, the
 * status derived from the date fields, reseller plan limits read from product features, building a
 * renewal sale, and billing-cycle, period and booking date arithmetic. The two helpers build a
 * platform-plan product from name/value feature pairs and wrap it in a reseller-account
 * subscription, and the limit tests share them. Each fact builds its own objects, so the only
 * outside input is DateTime.UtcNow, read while the test runs.
 */
using System.Globalization;
using ixtaTra.Core.Models;
using Xunit;

namespace Tests.Models;

public class SubscriptionTests
{
    /// <summary>
    /// Adds one ProductFeature per pair, in argument order, so a call with no pairs gives a
    /// platform plan with no features.
    /// </summary>
    private static Product PlatformPlan(params (string Name, string Value)[] features)
    {
        var product = new Product { Type = ProductType.SubscriptionService, ResellerSubscriptionType = ResellerSubscriptionType.PlatformPlan };
        foreach (var (name, value) in features)
            product.Features.Add(new ProductFeature { Feature = new Feature { Name = name }, Value = value });
        return product;
    }

    /// <summary>
    /// The reseller flag set here is what HasResellerPlatformPlan is shown to depend on in the
    /// status test.
    /// </summary>
    private static CustomerSubscription WithPlan(Product product) =>
        new CustomerSubscription { Account = new Account { IsResellerAccount = true }, Items = { new CustomerSubscriptionItem { Product = product } } };

    [Fact]
    public void M9_StartOrRenewASalesSubscriptions()
    {
        // No BillingCycle is given, yet activation is expected to add one month to the old expiry,
        // so 2024-02-14 23:59:59 becomes 2024-03-14 23:59:59.
        var renewing = new CustomerSubscription { SubscribedOn = new DateTime(2024, 1, 15), ExpiresOn = new DateTime(2024, 2, 14, 23, 59, 59) };
        var starting = new CustomerSubscription { BillingCycle = new BillingCycle(1, TimeInterval.Years) };
        // A suspended subscription is expected to be skipped: it is left out of the returned list
        // and its ExpiresOn stays null.
        var suspended = new CustomerSubscription { SuspendedOn = DateTime.UtcNow };
        var sale = new Sale { Subscriptions = { renewing, starting, suspended } };

        // The result is always passed through ToList, even where it is discarded, so the
        // enumeration is run to the end.
        var activated = sale.ActivateSubscriptions().ToList();

        // The returned order follows the order in Subscriptions, with the suspended entry removed.
        Assert.Equal(new[] { renewing, starting }, activated);
        Assert.Equal(new DateTime(2024, 3, 14, 23, 59, 59), renewing.ExpiresOn);
        Assert.NotNull(renewing.RenewedOn);
        Assert.Equal(DateTime.UtcNow.Date, starting.SubscribedOn.Value.Date);
        // Expiry is the midnight of the start date one year on, minus one second; a start of
        // 2024-05-10 14:00 gives 2025-05-09 23:59:59.
        Assert.Equal(starting.SubscribedOn.Value.AddYears(1).Date.AddSeconds(-1), starting.ExpiresOn);
        Assert.Null(suspended.ExpiresOn);

        // A second activation extends from the current expiry again, from 03-14 to 04-14, keeping
        // the 23:59:59 time.
        new Sale { Subscriptions = { renewing } }.ActivateSubscriptions().ToList();
        Assert.Equal(new DateTime(2024, 4, 14, 23, 59, 59), renewing.ExpiresOn);
    }

    [Fact]
    public void M9_AFirstDelayReplacesTheFirstCycle()
    {
        // A 10-day delay takes the place of the yearless default cycle for the first period; a
        // start of 2024-05-10 14:00 gives an expiry of 2024-05-19 23:59:59.
        var delayed = new CustomerSubscription { Delay = new BillingCycle(10, TimeInterval.Days) };
        new Sale { Subscriptions = { delayed } }.ActivateSubscriptions().ToList();
        Assert.Equal(delayed.SubscribedOn.Value.AddDays(10).Date.AddSeconds(-1), delayed.ExpiresOn);
    }

    [Fact]
    public void M19_SubscriptionStatePlanLimitsAndRenewalSale()
    {
        var now = DateTime.UtcNow;
        // Status comes only from the dates: no dates or a future start gives NotStarted, a window
        // around now gives Active, and a past expiry gives Expired.
        Assert.Equal(SubscriptionStatus.NotStarted, new CustomerSubscription().Status);
        Assert.Equal(SubscriptionStatus.NotStarted, new CustomerSubscription { SubscribedOn = now.AddDays(2) }.Status);
        Assert.Equal(SubscriptionStatus.Active, new CustomerSubscription { SubscribedOn = now.AddDays(-2), ExpiresOn = now.AddDays(2) }.Status);
        Assert.Equal(SubscriptionStatus.Expired, new CustomerSubscription { SubscribedOn = now.AddDays(-60), ExpiresOn = now.AddDays(-2) }.Status);
        // SuspendedOn wins over a running start, and CancelledOn wins over SuspendedOn when both
        // are set.
        Assert.Equal(SubscriptionStatus.Suspended, new CustomerSubscription { SubscribedOn = now, SuspendedOn = now }.Status);
        Assert.Equal(SubscriptionStatus.Cancelled, new CustomerSubscription { SuspendedOn = now, CancelledOn = now }.Status);

        var plan = WithPlan(PlatformPlan(("MaxProducts", "100"), ("MaxDiskSpace", "2 GB")));
        Assert.True(plan.HasResellerPlatformPlan());
        // Clearing the reseller flag turns HasResellerPlatformPlan false, but GetAccountLimits
        // below still reads the plan's features.
        plan.Account.IsResellerAccount = false;
        Assert.False(plan.HasResellerPlatformPlan());
        var limits = plan.GetAccountLimits();
        // "2 GB" is read in binary units: 2 × 1024³ = 2147483648 bytes. "100" is taken as it
        // stands.
        Assert.Equal((100L, 2147483648L), (limits.MaxProducts, limits.MaxDiskSpace));
    }

    [Fact]
    public void M19_UnreadableLimitsFallBackToTheDefaults()
    {
        // A value that cannot be parsed gives long.MaxValue for that limit, which means no limit.
        var unlimited = WithPlan(PlatformPlan(("MaxProducts", "many"), ("MaxDiskSpace", "unlimited"))).GetAccountLimits();
        Assert.Equal((long.MaxValue, long.MaxValue), (unlimited.MaxProducts, unlimited.MaxDiskSpace));
        // An unknown unit word keeps the number as it is, so "500 bits" is 500. A fractional
        // number such as "2.5 GB" is not accepted and falls back to long.MaxValue.
        Assert.Equal(500L, WithPlan(PlatformPlan(("MaxDiskSpace", "500 bits"))).GetAccountLimits().MaxDiskSpace);
        Assert.Equal(long.MaxValue, WithPlan(PlatformPlan(("MaxDiskSpace", "2.5 GB"))).GetAccountLimits().MaxDiskSpace);
        // A product that is not a platform plan yields the shared AccountLimits.Default instance
        // itself. Assert.Same checks the reference.
        Assert.Same(AccountLimits.Default, WithPlan(new Product { Type = ProductType.SubscriptionService }).GetAccountLimits());
    }

    [Fact]
    public void M19_RenewalSalePricesEachItemForTheCustomer()
    {
        var account = new Account { Preferences = { CurrencyCode = "EUR", Currency = new Currency { Id = "EUR", Decimals = 2 } } };
        // The customer contact below is GR with no postal code, so the "*" wildcard location
        // applies and gives 0.13 in place of the base 0.24.
        var vat = new VatRate { Value = 0.24m, Locations = { new VatRateLocation { CountryCode = "GR", PostalCode = "*", Value = 0.13m } } };
        var product = new Product { VatRate = vat, Weight = new ProductWeight { Value = 2m, Unit = WeightUnit.Kilograms } };
        var subscription = new CustomerSubscription
        {
            Id = 7, AccountId = 3, CustomerId = 9, Account = account,
            Customer = new Customer { Contact = new Contact { CountryCode = "GR" } },
            CheckoutMethod = CheckoutMethod.PaymentOnDelivery,
            Items = { new CustomerSubscriptionItem { Product = product, Quantity = 2m, OriginalPrice = 12.4m, CurrentPrice = 9.92m, VatIncluded = true } },
            CustomFields = { new CustomerSubscriptionCustomField { FieldId = 4, Value = "x" } }
        };

        var sale = subscription.CreateRenewal();

        // The renewal carries the subscription Id as SubscriptionId, the account and customer ids,
        // and the currency from the account preferences.
        Assert.Equal((7L, 3, 9L, "EUR"), (sale.SubscriptionId.Value, sale.AccountId, sale.CustomerId, sale.CurrencyCode));
        Assert.True(sale.Order.PaymentOnDelivery);
        Assert.Equal(4L, Assert.Single(sale.CustomFields).FieldId);
        var item = Assert.Single(sale.Items);
        // Renewal items are numbered from 1.
        Assert.Equal((short)1, item.ItemId);
        Assert.Equal(0.13m, item.VatRate);
        // The stored prices include VAT at 0.24: 12.4/1.24 = 10 unit price and 9.92/1.24 = 8 net.
        // Re-taxed at the customer's 0.13, the unit gross is 8 × 1.13 = 9.04, and a quantity of 2
        // gives 18.08 gross, 20 total and a discount of (10 − 8) × 2 = 4.
        Assert.Equal((10m, 8m, 9.04m, 18.08m, 20m, 4m), (item.UnitPrice, item.UnitNetPrice, item.UnitGrossPrice, item.TotalGrossPrice, item.TotalPrice, item.TotalDiscount));
        // 2 kg per unit × quantity 2.
        Assert.Equal(4m, item.TotalWeight.Value);
        Assert.Empty(item.GetErrors());
    }

    [Fact]
    public void M20_BillingCyclesAndPeriodDates()
    {
        // Text form is value, a hyphen, then the unit name.
        Assert.Equal("3-Weeks", new BillingCycle(3, TimeInterval.Weeks).ToString());
        Assert.True(BillingCycle.TryParse("2-Months", out var parsed));
        Assert.Equal((2, TimeInterval.Months), (parsed.Value, parsed.Unit));
        // An empty string parses successfully into a cycle with no value. An unknown unit fails
        // and leaves the out value null, and so does a missing number.
        Assert.True(BillingCycle.TryParse("", out var empty));
        Assert.False(empty.HasValue());
        Assert.False(BillingCycle.TryParse("2-Fortnights", out var bad));
        Assert.Null(bad);
        Assert.False(BillingCycle.TryParse("Months", out _));
        // The unit name is singular for 1 and plural for 2. A zero value has no name.
        Assert.Equal("Month", new BillingCycle(1, TimeInterval.Months).GetUnitName());
        Assert.Equal("Years", new BillingCycle(2, TimeInterval.Years).GetUnitName());
        Assert.Null(new BillingCycle(0, TimeInterval.Days).GetUnitName());

        var start = new DateTime(2024, 1, 31);
        Assert.Equal(new DateTime(2024, 2, 14), start.Add(new BillingCycle(2, TimeInterval.Weeks)));
        // Month arithmetic clamps to the month end, as DateTime.AddMonths does, so Jan 31 + 1
        // month in 2024 is Feb 29. A default cycle leaves the date unchanged.
        Assert.Equal(new DateTime(2024, 2, 29), start.Add(new BillingCycle(1, TimeInterval.Months)));
        Assert.Equal(new DateTime(2025, 1, 31), start.Add(new BillingCycle(1, TimeInterval.Years)));
        Assert.Equal(new DateTime(2024, 2, 3), start.Add(new BillingCycle(3, TimeInterval.Days)));
        Assert.Equal(start, start.Add(new BillingCycle()));
        Assert.True(new BillingCycle(1, TimeInterval.Days).HasValue());
        // HasValue is called on a null reference and returns false, so it must be an extension
        // method.
        Assert.False(((BillingCycle)null).HasValue());

        var fifteenth = new DateTime(2024, 3, 15);
        // AddPeriod returns the last day of the period, which is the day before the next start:
        // Mar 15 + 1 month is Apr 14, + 2 weeks is 15 + 14 − 1 = Mar 28, and + 1 day is the same
        // date.
        Assert.Equal(new DateTime(2024, 4, 14), fifteenth.AddPeriod(1, TimeInterval.Months));
        Assert.Equal(new DateTime(2025, 3, 14), fifteenth.AddPeriod(1, TimeInterval.Years));
        Assert.Equal(new DateTime(2024, 3, 28), fifteenth.AddPeriod(2, TimeInterval.Weeks));
        Assert.Equal(fifteenth, fifteenth.AddPeriod(1, TimeInterval.Days));
        // A TimeInterval value outside the named units throws ArgumentException.
        Assert.Throws<ArgumentException>(() => fifteenth.AddPeriod(1, (TimeInterval)0));

        Assert.True(new ProductLifetime { Duration = 6 }.HasValue());
        Assert.False(new ProductLifetime().HasValue());
    }

    [Fact]
    public void M21_BookingPeriodsAndSeasons()
    {
        var from = new DateTime(2024, 7, 1, 10, 0, 0);
        Assert.False(new BookingInfo().HasValue());
        Assert.True(new BookingInfo { From = from }.HasValue());
        Assert.False(((IBookingPeriod)null).HasValue());
        // With no Until the booking counts as one day, and a stay under a day also counts as one.
        Assert.Equal(1, new BookingInfo { From = from }.GetTotalDays());
        Assert.Equal(1, new BookingInfo { From = from, Until = from.AddHours(5) }.GetTotalDays());
        Assert.Equal(3, new BookingInfo { From = from, Until = from.AddDays(3) }.GetTotalDays());
        // An overrun of one hour past 3 days still counts as 3, while one and a half hours adds a
        // fourth day.
        Assert.Equal(3, new BookingInfo { From = from, Until = from.AddDays(3).AddHours(1) }.GetTotalDays());
        Assert.Equal(4, new BookingInfo { From = from, Until = from.AddDays(3).AddHours(1.5) }.GetTotalDays());
        Assert.Equal(new[] { ProductType.VehicleBooking, ProductType.PropertyBooking, ProductType.BookableService }, BookingInfo.BookingTypes);

        var day = new DayOfYear { Month = 3, Day = 7 };
        // Without a format the output is "MM-dd". With a DateTimeFormatInfo, the culture's
        // day/month order and separator are used.
        Assert.Equal("03-07", day.ToString());
        Assert.Equal("03/07", day.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
        Assert.Equal("07.03", day.ToString(CultureInfo.GetCultureInfo("de-DE").DateTimeFormat));
    }
}
