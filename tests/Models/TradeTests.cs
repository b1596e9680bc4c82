/*
 * Checks trade-line pricing from a chosen basis field, the line arithmetic rules, line
 * fingerprints, document totals, VAT inclusion, VAT rate choice by buyer location, VAT config
 * fallbacks, and the amount due on a sale. The local Trade class is a minimal ITrade that exposes
 * plain lists of sale items and fee views, so the document-level total methods can run without a
 * full sale. Line builds a line priced from unit price and percentage at 2 decimals. Prices packs
 * the nine price fields into an anonymous object, so one Assert.Equal compares them all by member
 * value.
 */
using ixtaTra.Core.Models;
using Xunit;

namespace Tests.Models;

/// <summary>
/// Items and Fees are live views over the two public lists, so lines added to Lines and Charges are
/// what the totals read.
/// </summary>
public class Trade : ITrade
{
    public string CurrencyCode { get; set; }
    public List<SaleItem> Lines { get; } = new List<SaleItem>();
    public List<TradeFeeView> Charges { get; } = new List<TradeFeeView>();
    public IEnumerable<ITradeItem> Items => Lines;
    public IEnumerable<ITradeFee> Fees => Charges;
}

public class TradeTests
{
    /// <summary>
    /// Sets a property by name through reflection, so a Sale can be given totals directly instead
    /// of computing them.
    /// </summary>
    internal static void SetPrivate(object target, string property, object value) =>
        target.GetType().GetProperty(property).SetValue(target, value);

    /// <summary>
    /// At quantity 3, price 10, 10% off and VAT 0.24, the unit discount is 1, net is 9, gross is 9
    /// × 1.24 = 11.16, and every total is three times its unit figure.
    /// </summary>
    private static SaleItem Line(decimal quantity, decimal unitPrice, decimal percentage, decimal vatRate)
    {
        var item = new SaleItem { Quantity = quantity, UnitPrice = unitPrice, PercentageDiscount = percentage, VatRate = vatRate };
        item.CalculatePricesFor(PriceField.UnitPrice, DiscountField.PercentageDiscount, 2);
        return item;
    }

    /// <summary>
    /// Anonymous types compare member by member, so a failed assert shows all nine fields side by
    /// side.
    /// </summary>
    private static object Prices(ITradeItem e) => Prices(e.UnitPrice, e.TotalPrice, e.PercentageDiscount, e.UnitDiscount, e.TotalDiscount,
        e.UnitNetPrice, e.TotalNetPrice, e.UnitGrossPrice, e.TotalGrossPrice);

    private static object Prices(decimal unitPrice, decimal totalPrice, decimal percentage, decimal unitDiscount, decimal totalDiscount,
        decimal unitNet, decimal totalNet, decimal unitGross, decimal totalGross) => new
        {
            UnitPrice = unitPrice, TotalPrice = totalPrice, PercentageDiscount = percentage, UnitDiscount = unitDiscount, TotalDiscount = totalDiscount,
            UnitNetPrice = unitNet, TotalNetPrice = totalNet, UnitGrossPrice = unitGross, TotalGrossPrice = totalGross
        };

    [Fact]
    public void M1_PriceATradeLineFromAChosenBasis()
    {
        var item = Line(3m, 10m, 0.1m, 0.24m);
        Assert.Equal(Prices(10m, 30m, 0.1m, 1m, 3m, 9m, 27m, 11.16m, 33.48m), Prices(item));
        Assert.Empty(item.GetErrors());

        // A total price of 100 over 4 gives a unit price of 25, and a total discount of 10 gives
        // 10% and 2.5 per unit. Net is 22.5 and gross is 22.5 × 1.24 = 27.9, so the total gross is
        // 111.6.
        var total = new SaleItem { Quantity = 4m, TotalPrice = 100m, TotalDiscount = 10m, VatRate = 0.24m };
        total.CalculatePricesFor(PriceField.TotalPrice, DiscountField.UnitDiscount, 2);
        // UnitDiscount was requested, but a total basis is expected to switch the discount basis
        // to TotalDiscount.
        Assert.Equal(DiscountField.TotalDiscount, total.BasicDiscountField);
        Assert.Equal(Prices(25m, 100m, 0.1m, 2.5m, 10m, 22.5m, 90m, 27.9m, 111.6m), Prices(total));
        Assert.Empty(total.GetErrors());
    }

    [Fact]
    public void M1_UnitBasesTakeAUnitDiscountAndTotalBasesATotalOne()
    {
        var item = new SaleItem { BasicPriceField = PriceField.UnitGrossPrice, BasicDiscountField = DiscountField.TotalDiscount };
        // With a unit basis, a TotalDiscount basis becomes UnitDiscount, while PercentageDiscount
        // is kept. CalculatePricesFor with only a discount field applies the same rule.
        item.FixDisountField();
        Assert.Equal(DiscountField.UnitDiscount, item.BasicDiscountField);
        item.BasicDiscountField = DiscountField.PercentageDiscount;
        item.FixDisountField();
        Assert.Equal(DiscountField.PercentageDiscount, item.BasicDiscountField);
        item.CalculatePricesFor(DiscountField.TotalDiscount, 2);
        Assert.Equal(DiscountField.UnitDiscount, item.BasicDiscountField);
    }

    [Fact]
    public void M1_UnitDiscountBasis()
    {
        // Net is 20 − 5 = 15, the percentage is 5/20 = 0.25, and gross is 15 × 1.1 = 16.5.
        var item = new SaleItem { Quantity = 2m, UnitPrice = 20m, UnitDiscount = 5m, VatRate = 0.1m };
        item.CalculatePricesFor(PriceField.UnitPrice, DiscountField.UnitDiscount, 2);
        Assert.Equal(Prices(20m, 40m, 0.25m, 5m, 10m, 15m, 30m, 16.5m, 33m), Prices(item));
        Assert.Empty(item.GetErrors());
    }

    [Fact]
    public void M1_GrossBasesDeriveTheDiscountFromTheListPrice()
    {
        // Net comes from the gross: 11.16/1.24 = 9. The list price of 10 then gives a discount of
        // 1 per unit, which is 10%.
        var unit = new SaleItem { Quantity = 2m, UnitPrice = 10m, UnitGrossPrice = 11.16m, VatRate = 0.24m };
        unit.CalculatePricesFor(PriceField.UnitGrossPrice, 2);
        Assert.Equal(Prices(10m, 20m, 0.1m, 1m, 2m, 9m, 18m, 11.16m, 22.32m), Prices(unit));
        Assert.Empty(unit.GetErrors());

        // With no list price, the net 24.8/1.24 = 20 (10 per unit) serves as the list price, so
        // there is no discount.
        var total = new SaleItem { Quantity = 2m, TotalGrossPrice = 24.8m, VatRate = 0.24m };
        total.CalculatePricesFor(PriceField.TotalGrossPrice, 2);
        Assert.Equal(Prices(10m, 20m, 0m, 0m, 0m, 10m, 20m, 12.4m, 24.8m), Prices(total));
        Assert.Empty(total.GetErrors());
    }

    [Fact]
    public void M1_NetBasesWithoutAHigherListPriceHaveNoDiscount()
    {
        // A list price of 5, below the net unit price of 30/3 = 10, is raised to 10 with no
        // discount. A list price of 12 gives a discount of 2, and 2/12 is rounded to eight
        // decimals, 0.16666667.
        var item = new SaleItem { Quantity = 3m, UnitPrice = 5m, TotalNetPrice = 30m, VatRate = 0.2m };
        item.CalculatePricesFor(PriceField.TotalNetPrice, 2);
        Assert.Equal(Prices(10m, 30m, 0m, 0m, 0m, 10m, 30m, 12m, 36m), Prices(item));

        var discounted = new SaleItem { Quantity = 3m, UnitPrice = 12m, TotalNetPrice = 30m, VatRate = 0.2m };
        discounted.CalculatePricesFor(PriceField.TotalNetPrice, 2);
        Assert.Equal(Prices(12m, 36m, 0.16666667m, 2m, 6m, 10m, 30m, 12m, 36m), Prices(discounted));
    }

    [Fact]
    public void M2_PriceALineFromACataloguePrice()
    {
        var item = new SaleItem { Quantity = 2m, CurrencyDecimals = 2 };
        // The first value becomes UnitNetPrice and the second UnitPrice. The third rate is the one
        // the given prices include when the flag is set, and the fourth becomes the line's
        // VatRate. Here the discount is 2, 20%, and gross is 8 × 1.24 = 9.92.
        item.SetPrice(8m, 10m, 0.24m, 0.24m, false);
        Assert.Equal(PriceField.UnitNetPrice, item.BasicPriceField);
        Assert.Equal(Prices(10m, 20m, 0.2m, 2m, 4m, 8m, 16m, 9.92m, 19.84m), Prices(item));
        Assert.Empty(item.GetErrors());

        item.Quantity = 3m;
        // CalculatePrices keeps the stored basis, so at quantity 3 the totals become 30, 6 and 24.
        item.CalculatePrices();
        Assert.Equal((30m, 6m, 24m), (item.TotalPrice, item.TotalDiscount, item.TotalNetPrice));
    }

    [Fact]
    public void M2_VatInclusivePricesAndAChangedRate()
    {
        var item = new SaleItem { Quantity = 1m, CurrencyDecimals = 2 };
        // The prices include VAT at 0.24: 12.4/1.24 = 10 net and 15.5/1.24 = 12.5 list, a 20%
        // discount.
        item.SetPrice(12.4m, 15.5m, 0.24m, 0.24m, true);
        Assert.Equal(Prices(12.5m, 12.5m, 0.2m, 2.5m, 2.5m, 10m, 10m, 12.4m, 12.4m), Prices(item));

        var other = new SaleItem { Quantity = 1m, CurrencyDecimals = 2 };
        // Net is taken out at the included 0.24 (12.4/1.24 = 10) and taxed again at 0.13, which
        // gives 11.3. A null list price gives no discount.
        other.SetPrice(12.4m, null, 0.24m, 0.13m, true);
        Assert.Equal(0.13m, other.VatRate);
        Assert.Equal(Prices(10m, 10m, 0m, 0m, 0m, 10m, 10m, 11.3m, 11.3m), Prices(other));
    }

    [Fact]
    public void M3_CheckALinesArithmetic()
    {
        var item = Line(3m, 10m, 0.1m, 0.24m);
        // A UnitPrice basis with a percentage discount has 7 rules. Changing TotalPrice alone
        // breaks three of them, reported in this order with the property each rule names.
        Assert.Equal(7, item.GetRules().Count());
        item.TotalPrice = 31m;
        var errors = item.GetErrors().ToList();
        Assert.Equal(new[] { TradeItemRuleName.TotalPriceMustEqualTotalNetPricePlusTotalDiscount, TradeItemRuleName.TotalPriceMustEqualUnitPriceTimesQuantity,
            TradeItemRuleName.TotalDiscountMustEqualTotalPriceTimesPercentageDiscount }, errors.Select(e => e.RuleName));
        Assert.Equal(new[] { "TotalPrice", "TotalPrice", "TotalDiscount" }, errors.Select(e => e.PropertyName));
        Assert.False(TradeItemRule.TotalPriceMustEqualUnitPriceTimesQuantity.Check(item));

        // The rule set follows BasicPriceField, so gross and net bases bring their own derivation
        // rules.
        item.BasicPriceField = PriceField.UnitGrossPrice;
        Assert.Contains(TradeItemRule.UnitNetPriceMustEqualUnitGrossPriceDivVatRate, item.GetRules());
        item.BasicPriceField = PriceField.TotalNetPrice;
        Assert.Contains(TradeItemRule.UnitNetPriceMustEqualTotalNetPriceDivQuantity, item.GetRules());
    }

    [Fact]
    public void M3_PercentageRulesUseEightDecimals()
    {
        var item = new SaleItem { Quantity = 3m, UnitPrice = 3m, UnitDiscount = 1m, CurrencyDecimals = 2 };
        item.CalculatePricesFor(PriceField.UnitPrice, DiscountField.UnitDiscount, 2);
        // 1/3 is kept to eight decimals, and the rule accepts that rounding. A zero unit price
        // with a zero percentage also passes.
        Assert.Equal(0.33333333m, item.PercentageDiscount);
        Assert.True(TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice.Check(item));
        item.UnitPrice = 0m;
        item.PercentageDiscount = 0m;
        Assert.True(TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice.Check(item));
    }

    [Fact]
    public void M4_FingerprintALine()
    {
        var a = Line(3m, 10m, 0.1m, 0.24m);
        var b = Line(3m, 10m, 0.1m, 0.24m);
        // Lines with equal fields hash alike, and a change of quantity changes the hash.
        Assert.Equal(a.GetItemHashCode(), b.GetItemHashCode());
        b.Quantity = 4m;
        Assert.NotEqual(a.GetItemHashCode(), b.GetItemHashCode());
    }

    [Fact]
    public void M5_TotalATradeDocument()
    {
        var trade = new Trade();
        trade.Lines.Add(Line(3m, 10m, 0.1m, 0.24m));
        trade.Lines.Add(Line(1m, 5m, 0m, 0m));
        trade.Charges.Add(new TradeFeeView { NetAmount = 4m, VatRate = 0.24m, VatAmount = 0.96m, GrossAmount = 4.96m });
        trade.Charges.Add(new TradeFeeView { NetAmount = 1m, GrossAmount = 1m });
        // Fees count in the document totals. The total price is 30 + 5 from the lines plus the net
        // fees 4 + 1 = 40, the net total is 27 + 5 + 5 = 37, and VAT is 6.48 + 0.96 = 7.44.
        Assert.Equal(4m, trade.GetTotalQuantity());
        Assert.Equal(40m, trade.GetTotalPrice());
        Assert.Equal(3m, trade.GetTotalDiscount());
        Assert.Equal(37m, trade.GetTotalNetPrice());
        Assert.Equal(7.44m, trade.GetTotalVatAmount());
        Assert.Equal(44.44m, trade.GetTotalGrossPrice());
        // Only amounts with a nonzero rate count as taxable: 27 line net + 4 fee net = 31. The
        // zero-rate line and fee are left out of the per-rate totals too.
        Assert.Equal(31m, trade.GetTotalTaxableAmount());
        Assert.Equal(new Dictionary<decimal, decimal> { { 0.24m, 7.44m } }, trade.GetVatRateTotals());
    }

    [Fact]
    public void M6_WhetherVatIsIncludedAndASaleLinesVat()
    {
        // VatIncluded is true exactly when the basis field is a gross one. A fee view with no
        // basis set is not VAT-inclusive.
        Assert.True(new TradeItemView { BasicPriceField = PriceField.UnitGrossPrice }.VatIncluded);
        Assert.False(new TradeItemView { BasicPriceField = PriceField.TotalNetPrice }.VatIncluded);
        Assert.True(new TradeFeeView { BasicFeeField = FeeField.GrossAmount }.VatIncluded);
        Assert.False(new TradeFeeView().VatIncluded);
        Assert.True(new OfferItem { BasicPriceField = PriceField.TotalGrossPrice }.VatIncluded);
        Assert.False(new OfferItem { BasicPriceField = PriceField.UnitPrice }.VatIncluded);
        Assert.True(PriceField.TotalGrossPrice.IsVatInclusive());
        Assert.False(PriceField.UnitNetPrice.IsVatInclusive());
        var item = Line(3m, 10m, 0.1m, 0.24m);
        // Unit VAT is 9 × 0.24 = 2.16, and for 3 units it is 6.48.
        Assert.Equal((2.16m, 6.48m), (item.UnitVatAmount, item.TotalVatAmount));
    }

    /// <summary>
    /// Base rate 0.24, a GR-wide wildcard at 0.13, and one GR postal code at 0.17.
    /// </summary>
    private static VatRate Rate() => new VatRate
    {
        Value = 0.24m,
        Locations =
        {
            new VatRateLocation { CountryCode = "GR", PostalCode = "*", Value = 0.13m },
            new VatRateLocation { CountryCode = "GR", PostalCode = "85100", Value = 0.17m }
        }
    };

    private static VatConfig In(string country, string postalCode) =>
        new VatConfig { Location = new CountryPostalCode { CountryCode = country, PostalCode = postalCode } };

    [Fact]
    public void M7_VatRateForABuyer()
    {
        var rate = Rate();
        // An exact postal code wins over the wildcard, other GR codes take the wildcard, and other
        // countries take the base rate. An exempt buyer or a null VatRate gives 0.
        Assert.Equal(0.17m, rate.GetVatRateFor(In("GR", "85100")));
        Assert.Equal(0.13m, rate.GetVatRateFor(In("GR", "10431")));
        Assert.Equal(0.24m, rate.GetVatRateFor(In("DE", "10115")));
        Assert.Equal(0m, rate.GetVatRateFor(new VatConfig { IsVatExcempt = true }));
        Assert.Equal(0m, ((VatRate)null).GetVatRateFor(In("GR", "")));

        var account = new Account { Billing = { CountryCode = "DE", PostalCode = "10115" } };
        // The session VAT config follows the account billing location. A new session built after
        // the country change picks up GR's wildcard rate.
        var session = new AccountDbSessionConfig(account);
        Assert.Equal(0.24m, rate.GetVatRateFor(session.VatConfig));
        account.Billing.CountryCode = "GR";
        Assert.Equal(0.13m, rate.GetVatRateFor(new AccountDbSessionConfig(account).VatConfig));
        account.Billing.IsVatExcempt = true;
        Assert.True(account.GetVatConfig().IsVatExcempt);
        // An account with no billing data gives an empty country code, not null.
        Assert.Equal("", new Account().GetVatConfig().Location.CountryCode);
    }

    [Fact]
    public void M7_SaleAndCustomerVatConfigFallBackFromOrderToContact()
    {
        var customer = new Customer { IsVatExcempt = true, Contact = new Contact { CountryCode = "GR", PostalCode = "85100" } };
        Assert.True(customer.GetVatConfig().IsVatExcempt);
        Assert.Equal("85100", customer.GetVatConfig().Location.PostalCode);
        var sale = new Sale { Customer = customer };
        // With no order, a sale uses the customer contact's location. Once an order is set, the
        // order's country and postal code win.
        Assert.Equal("GR", sale.GetVatConfig().Location.CountryCode);
        sale.Order = new SalesOrder { CountryCode = "CY", PostalCode = "1010" };
        Assert.Equal(("CY", "1010"), (sale.GetVatConfig().Location.CountryCode, sale.GetVatConfig().Location.PostalCode));
        // Null sale and null customer still yield a config: an empty country and no exemption.
        Assert.Equal("", ((Sale)null).GetVatConfig().Location.CountryCode);
        Assert.False(((Customer)null).GetVatConfig().IsVatExcempt);
    }

    [Fact]
    public void M8_AmountStillDueOnASale()
    {
        var sale = new Sale();
        // With no totals set the due amount is 0. Later it is item gross + fee gross − payments,
        // so 100 + 5 − 30 = 75.
        Assert.Equal(0m, sale.GetTotalDue());
        SetPrivate(sale, nameof(Sale.ItemsTotals), new SaleItemsTotals { TotalGrossPrice = 100m });
        SetPrivate(sale, nameof(Sale.FeesTotals), new SaleFeesTotals { TotalGrossAmount = 5m });
        Assert.Equal(105m, sale.GetTotalDue());
        SetPrivate(sale, nameof(Sale.PaymentsTotals), new SalePaymentsTotals { TotalAmount = 30m });
        Assert.Equal(75m, sale.GetTotalDue());
    }
}
