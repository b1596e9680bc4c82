/*
 * Keeps the price, discount and VAT figures of a trade item consistent with each other. A caller
 * marks one price field and one discount field as authoritative, and CalculatePrices rebuilds
 * every other figure from them, rounding quantity to 3 places, percentage to 8 and money to the
 * item's CurrencyDecimals. The CalculatePricesFor overloads and SetPrice all record that choice on
 * the item first and then run the same path. GetRules lists the equalities that should then hold
 * for the chosen fields, and GetErrors returns the ones that fail. Each rule compares one property
 * with a recomputed value rounded to a precision.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using static System.DecimalExtensions;
using static System.Math;
using static System.MidpointRounding;

namespace ixtaTra.Core.Models
{
    public static class TradeItemExtensions
    {
        /// <summary>
        /// Serializes a fixed selection of the item's fields to JSON and hands the string to
        /// ToMd5Hash, so two items with equal values in these fields get the same Guid.
        /// Anonymous-type members serialize in declaration order, so reordering or adding a member
        /// here changes every hash produced before.
        /// </summary>
        public static Guid GetItemHashCode(this ITradeItem item)
        {
            return JsonConvert.SerializeObject(new
            {
                item.ProductId,
                item.VariantId,
                item.Description,
                item.Quantity,
                item.UnitPrice,
                item.TotalPrice,
                item.PercentageDiscount,
                item.UnitDiscount,
                item.TotalDiscount,
                item.UnitNetPrice,
                item.TotalNetPrice,
                item.VatRate,
                item.UnitVatAmount,
                item.TotalVatAmount,
                item.UnitGrossPrice,
                item.TotalGrossPrice,
                item.BasicPriceField,
                item.BasicDiscountField,
                item.CurrencyDecimals
            }).ToMd5Hash();
        }

        /// <summary>
        /// Rounds half away from zero, so 2.345 at 2 decimals becomes 2.35 rather than the banker's
        /// result 2.34. Math.Round throws ArgumentOutOfRangeException when decimals is outside 0 to
        /// 28, so CurrencyDecimals must stay in that range.
        /// </summary>
        private static decimal Round(decimal value, int decimals)
        {
            return Math.Round(value, decimals, AwayFromZero);
        }

        /// <summary>
        /// Leaves BasicDiscountField as it is. The fields are set before FixDisountField because it
        /// reads them, and FixDisountField runs before CalculatePrices because the calculation
        /// branches on the corrected discount field.
        /// </summary>
        public static void CalculatePricesFor(this ITradeItem item, PriceField priceField, byte decimals)
        {
            item.BasicPriceField = priceField;
            item.CurrencyDecimals = decimals;
            item.FixDisountField();
            item.CalculatePrices();
        }

        /// <summary>
        /// Leaves BasicPriceField as it is, so the discount field is paired with whatever price
        /// field the item already has.
        /// </summary>
        public static void CalculatePricesFor(this ITradeItem item, DiscountField discountField, byte decimals)
        {
            item.BasicDiscountField = discountField;
            item.CurrencyDecimals = decimals;
            item.FixDisountField();
            item.CalculatePrices();
        }

        public static void CalculatePricesFor(this ITradeItem item, PriceField priceField, DiscountField discountField, byte decimals)
        {
            item.BasicPriceField = priceField;
            item.BasicDiscountField = discountField;
            item.CurrencyDecimals = decimals;
            item.FixDisountField();
            item.CalculatePrices();
        }

        /// <summary>
        /// Aligns the discount field with the price field so that a unit price goes with a unit
        /// discount and a total price with a total discount. For example, TotalPrice with
        /// UnitDiscount becomes TotalDiscount. PercentageDiscount works with either kind and is
        /// never changed, and any other price field value leaves the item untouched.
        /// </summary>
        public static void FixDisountField(this ITradeItem item)
        {
            switch (item.BasicPriceField)
            {
                case PriceField.UnitGrossPrice:
                case PriceField.UnitPrice:
                case PriceField.UnitNetPrice:
                    if (item.BasicDiscountField == DiscountField.TotalDiscount)
                        item.BasicDiscountField = DiscountField.UnitDiscount;
                    break;
                case PriceField.TotalGrossPrice:
                case PriceField.TotalNetPrice:
                case PriceField.TotalPrice:
                    if (item.BasicDiscountField == DiscountField.UnitDiscount)
                        item.BasicDiscountField = DiscountField.TotalDiscount;
                    break;
            }
        }

        /// <summary>
        /// Recomputes every derived figure in place from the authoritative price and discount
        /// fields. Each branch first rounds its input, then derives the remaining prices, then the
        /// discounts, and then the VAT side. Later steps read values written by earlier ones, so
        /// the order of assignments within a branch matters.
        /// </summary>
        public static void CalculatePrices(this ITradeItem item)
        {
            // Quantity is rounded before anything else because every unit-to-total and
            // total-to-unit conversion below uses it.
            item.Quantity = Round(item.Quantity, 3);

            // Only the discount that serves as input is rounded here. The other two discount
            // fields are overwritten later by the branch for the price field.
            switch (item.BasicDiscountField)
            {
                case DiscountField.PercentageDiscount:
                    item.PercentageDiscount = Round(item.PercentageDiscount, 8);
                    break;
                case DiscountField.UnitDiscount:
                    item.UnitDiscount = Round(item.UnitDiscount, item.CurrencyDecimals);
                    break;
                case DiscountField.TotalDiscount:
                    item.TotalDiscount = Round(item.TotalDiscount, item.CurrencyDecimals);
                    break;
            }

            switch (item.BasicPriceField)
            {
                // UnitPrice is the input. TotalPrice is derived from it, and net and gross prices
                // are reached by subtracting the discount and then applying VAT.
                case PriceField.UnitPrice:
                    item.UnitPrice = Round(item.UnitPrice, item.CurrencyDecimals);
                    // UnitPrice 10.00 and Quantity 3 give TotalPrice 30.00.
                    item.TotalPrice = Round(item.UnitPrice * item.Quantity, item.CurrencyDecimals);

                    switch (item.BasicDiscountField)
                    {
                        case DiscountField.PercentageDiscount:
                            // PercentageDiscount is a fraction, not a percent. With 0.15 on
                            // UnitPrice 10.00 and Quantity 3, UnitDiscount is 1.50 and
                            // TotalDiscount is 4.50.
                            item.UnitDiscount = Round(item.UnitPrice * item.PercentageDiscount, item.CurrencyDecimals);
                            item.TotalDiscount = Round(item.TotalPrice * item.PercentageDiscount, item.CurrencyDecimals);
                            break;
                        case DiscountField.UnitDiscount:
                            // A zero unit price yields a zero percentage instead of a
                            // DivideByZeroException.
                            item.PercentageDiscount = item.UnitPrice == 0.0m
                                ? 0.0m
                                : Round(item.UnitDiscount / item.UnitPrice, 8);
                            item.TotalDiscount = Round(item.UnitDiscount * item.Quantity, item.CurrencyDecimals);
                            break;
                        case DiscountField.TotalDiscount:
                            item.PercentageDiscount = (item.TotalPrice == 0.0m ? 0.0m :
                                Round(item.TotalDiscount / item.TotalPrice, 8));
                            // A zero quantity yields a zero unit discount instead of a division by
                            // zero.
                            item.UnitDiscount = item.Quantity == 0.0m ? 0.0m : Round(item.TotalDiscount / item.Quantity, item.CurrencyDecimals);
                            break;
                    }

                    // Both operands are already rounded to CurrencyDecimals, so the differences
                    // are not rounded again.
                    item.UnitNetPrice = item.UnitPrice - item.UnitDiscount;
                    item.TotalNetPrice = item.TotalPrice - item.TotalDiscount;
                    // Unit and total gross prices are each rounded on their own, so
                    // TotalGrossPrice can differ from UnitGrossPrice times Quantity. For example,
                    // unit net 0.99 with VatRate 0.2 and Quantity 3 gives unit gross 1.188,
                    // rounded to 1.19. Total net 2.97 gives 3.564, rounded to 3.56, whereas 1.19
                    // times 3 is 3.57.
                    item.UnitGrossPrice = Round(item.UnitNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalGrossPrice = Round(item.TotalNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    break;
                // TotalPrice is the input and UnitPrice is derived by division. TotalPrice 10.00
                // with Quantity 3 gives UnitPrice 3.33, so UnitPrice times Quantity need not give
                // TotalPrice back.
                case PriceField.TotalPrice:
                    item.TotalPrice = Round(item.TotalPrice, item.CurrencyDecimals);
                    item.UnitPrice = item.Quantity == 0.0m ? 0.0m : Round(item.TotalPrice / item.Quantity, item.CurrencyDecimals);

                    switch (item.BasicDiscountField)
                    {
                        case DiscountField.PercentageDiscount:
                            // The total discount comes from the total price, while the unit
                            // discount comes from the already rounded unit price.
                            item.TotalDiscount = Round(item.TotalPrice * item.PercentageDiscount, item.CurrencyDecimals);
                            item.UnitDiscount = Round(item.UnitPrice * item.PercentageDiscount, item.CurrencyDecimals);
                            break;
                        case DiscountField.UnitDiscount:
                            item.TotalDiscount = Round(item.UnitDiscount * item.Quantity, item.CurrencyDecimals);
                            item.PercentageDiscount = item.UnitPrice == 0.0m 
                                ? 0.0m 
                                : Round(item.UnitDiscount / item.UnitPrice, 8);
                            break;
                        case DiscountField.TotalDiscount:
                            item.UnitDiscount = item.Quantity == 0.0m ? 0.0m : Round(item.TotalDiscount / item.Quantity, item.CurrencyDecimals);
                            item.PercentageDiscount = (item.TotalPrice == 0.0m ? 0.0m :
                                Round(item.TotalDiscount / item.TotalPrice, 8));
                            break;
                    }

                    item.UnitNetPrice = item.UnitPrice - item.UnitDiscount;
                    item.TotalNetPrice = item.TotalPrice - item.TotalDiscount;
                    item.UnitGrossPrice = Round(item.UnitNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalGrossPrice = Round(item.TotalNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    break;
                // UnitNetPrice is the input, and the existing UnitPrice is taken as the list price
                // before discount. It is not recomputed here, so it must already be set.
                case PriceField.UnitNetPrice:
                    item.UnitNetPrice = Round(item.UnitNetPrice, item.CurrencyDecimals);
                    item.TotalNetPrice = Round(item.UnitNetPrice * item.Quantity, item.CurrencyDecimals);
                    item.TotalPrice = Round(item.UnitPrice * item.Quantity, item.CurrencyDecimals);

                    // A discount is derived only when the list price is above the net price. With
                    // UnitPrice 12.00 and net 10.00, UnitDiscount is 2.00 and PercentageDiscount
                    // is 0.16666667.
                    if (item.UnitPrice > item.UnitNetPrice)
                    {
                        item.UnitDiscount = item.UnitPrice - item.UnitNetPrice;
                        item.TotalDiscount = item.TotalPrice - item.TotalNetPrice;
                        item.PercentageDiscount = item.UnitPrice == 0.0m
                            ? 0.0m
                            : Round(item.UnitDiscount / item.UnitPrice, 8);
                    }
                    else
                    {
                        // When the list price is at or below the net price, no negative discount
                        // is stored. The list prices are lowered to the net prices instead.
                        item.UnitDiscount = 0.0m;
                        item.TotalDiscount = 0.0m;
                        item.PercentageDiscount = 0.0m;
                        item.UnitPrice = item.UnitNetPrice;
                        item.TotalPrice = item.TotalNetPrice;
                    }

                    // In the net and gross branches, the price side overrides the discount field:
                    // the discounts are derived from the gap between list price and net price,
                    // whatever BasicDiscountField says.
                    item.UnitGrossPrice = Round(item.UnitNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalGrossPrice = Round(item.TotalNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    break;
                // TotalNetPrice is the input. UnitNetPrice is derived by division, and the
                // list-versus-net comparison is made on totals rather than on unit prices.
                case PriceField.TotalNetPrice:
                    item.TotalNetPrice = Round(item.TotalNetPrice, item.CurrencyDecimals);
                    item.UnitNetPrice = item.Quantity == 0.0m ? 0.0m : Round(item.TotalNetPrice / item.Quantity, item.CurrencyDecimals);
                    item.TotalPrice = Round(item.UnitPrice * item.Quantity, item.CurrencyDecimals);

                    if (item.TotalPrice > item.TotalNetPrice)
                    {
                        // The unit discount uses the unit figures, while the test above used the
                        // totals. Because of rounding, the unit difference can therefore differ in
                        // sign from the total difference.
                        item.UnitDiscount = item.UnitPrice - item.UnitNetPrice;
                        item.TotalDiscount = item.TotalPrice - item.TotalNetPrice;
                        item.PercentageDiscount = (item.TotalPrice == 0.0m ? 0.0m :
                            Round(item.TotalDiscount / item.TotalPrice, 8));
                    }
                    else
                    {
                        item.UnitDiscount = 0.0m;
                        item.TotalDiscount = 0.0m;
                        item.PercentageDiscount = 0.0m;
                        item.UnitPrice = item.UnitNetPrice;
                        item.TotalPrice = item.TotalNetPrice;
                    }

                    item.UnitGrossPrice = Round(item.UnitNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalGrossPrice = Round(item.TotalNetPrice * (1.0m + item.VatRate), item.CurrencyDecimals);
                    break;
                // UnitGrossPrice is the input and the net price is backed out by dividing by 1
                // plus VatRate. For example, 12.00 at 0.2 gives 10.00. A VatRate of -1 would make
                // that divisor zero and throw.
                case PriceField.UnitGrossPrice:
                    item.UnitGrossPrice = Round(item.UnitGrossPrice, item.CurrencyDecimals);
                    item.TotalGrossPrice = Round(item.UnitGrossPrice * item.Quantity, item.CurrencyDecimals);

                    item.UnitNetPrice = Round(item.UnitGrossPrice / (1.0m + item.VatRate), item.CurrencyDecimals);
                    // The total net price is backed out from the total gross price, not multiplied
                    // up from the unit net price, so it can differ by rounding from UnitNetPrice
                    // times Quantity.
                    item.TotalNetPrice = Round(item.TotalGrossPrice / (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalPrice = Round(item.UnitPrice * item.Quantity, item.CurrencyDecimals);

                    // The gross prices are kept as given in this branch; only the list price and
                    // discounts adapt to the derived net price.
                    if (item.UnitPrice > item.UnitNetPrice)
                    {
                        item.UnitDiscount = item.UnitPrice - item.UnitNetPrice;
                        item.TotalDiscount = item.TotalPrice - item.TotalNetPrice;
                        item.PercentageDiscount = item.UnitPrice == 0.0m
                            ? 0.0m
                            : Round(item.UnitDiscount / item.UnitPrice, 8);
                    }
                    else
                    {
                        item.UnitDiscount = 0.0m;
                        item.TotalDiscount = 0.0m;
                        item.PercentageDiscount = 0.0m;
                        item.UnitPrice = item.UnitNetPrice;
                        item.TotalPrice = item.TotalNetPrice;
                    }
                    break;
                // TotalGrossPrice is the input. The unit gross price is derived by division, and a
                // zero quantity gives a zero unit gross price.
                case PriceField.TotalGrossPrice:
                    item.TotalGrossPrice = Round(item.TotalGrossPrice, item.CurrencyDecimals);
                    item.UnitGrossPrice = item.Quantity == 0.0m 
                        ? 0.0m 
                        : Round(item.TotalGrossPrice / item.Quantity, item.CurrencyDecimals);

                    // Both net prices are backed out from their own gross values, each with its
                    // own rounding.
                    item.TotalNetPrice = Round(item.TotalGrossPrice / (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.UnitNetPrice = Round(item.UnitGrossPrice / (1.0m + item.VatRate), item.CurrencyDecimals);
                    item.TotalPrice = Round(item.UnitPrice * item.Quantity, item.CurrencyDecimals);

                    // As in the TotalNetPrice branch, the discount test compares totals.
                    if (item.TotalPrice > item.TotalNetPrice)
                    {
                        item.UnitDiscount = item.UnitPrice - item.UnitNetPrice;
                        item.TotalDiscount = item.TotalPrice - item.TotalNetPrice;
                        item.PercentageDiscount = item.TotalPrice == 0.0m
                            ? 0.0m
                            : Round(item.TotalDiscount / item.TotalPrice, 8);
                    }
                    else
                    {
                        item.UnitDiscount = 0.0m;
                        item.TotalDiscount = 0.0m;
                        item.PercentageDiscount = 0.0m;
                        item.UnitPrice = item.UnitNetPrice;
                        item.TotalPrice = item.TotalNetPrice;
                    }

                    break;
            }
        }

        /// <summary>
        /// Fills the item from a selling price and an optional original price, then recalculates.
        /// CurrencyDecimals is read here, so it must be set on the item before this call. When
        /// vatIncluded is true, both prices include productVatRate. The item's VAT rate becomes
        /// currentVatRate.
        /// </summary>
        public static void SetPrice(this ITradeItem item, decimal currentPrice, decimal? originalPrice, decimal productVatRate, decimal currentVatRate, bool vatIncluded)
        {
            // Without an original price, the current price doubles as the list price, which leaves
            // no discount.
            var oldPrice = originalPrice ?? currentPrice;

            // Choosing the unit gross or unit net price as authoritative makes CalculatePrices
            // keep the price the caller supplied and derive list price and discount around it.
            item.BasicPriceField = vatIncluded ? PriceField.UnitGrossPrice : PriceField.UnitNetPrice;
            item.UnitPrice = vatIncluded ? oldPrice.RemoveTax(productVatRate, item.CurrencyDecimals) : oldPrice;
            item.UnitNetPrice = vatIncluded ? currentPrice.RemoveTax(productVatRate, item.CurrencyDecimals) : currentPrice;
            // If the product's VAT rate equals the current one, the given gross price is kept as
            // is. Otherwise the gross price is rebuilt from the net price at the current rate.
            item.UnitGrossPrice = vatIncluded ? 
                (productVatRate == currentVatRate ? currentPrice : item.UnitNetPrice.AddTax(currentVatRate, item.CurrencyDecimals)) 
                : currentPrice.AddTax(currentVatRate, item.CurrencyDecimals);
            item.VatRate = currentVatRate;

            item.BasicDiscountField = DiscountField.PercentageDiscount;
            // A null original price compares as false against zero, so a missing or non-positive
            // original price gives 0. For example, original 100 and current 80 give 0.2. In the
            // UnitGrossPrice and UnitNetPrice branches, CalculatePrices derives PercentageDiscount
            // again from UnitDiscount and UnitPrice.
            item.PercentageDiscount = (originalPrice > default(decimal) ? (originalPrice.Value - currentPrice) / originalPrice.Value : 0.0m).Round(8);

            item.CalculatePrices();
        }

        /// <summary>
        /// Lazily yields the rules that match the item's price and discount fields. The fields are
        /// read when enumeration starts, not when this is called. The two rules linking list, net
        /// and discount figures come first for every item. A price field outside the cases below
        /// yields only those two.
        /// </summary>
        public static IEnumerable<TradeItemRule> GetRules(this ITradeItem item)
        {
            yield return TradeItemRule.UnitPriceMustEqualUnitNetPricePlusUnitDiscount;
            yield return TradeItemRule.TotalPriceMustEqualTotalNetPricePlusTotalDiscount;

            switch (item.BasicPriceField)
            {
                case PriceField.UnitPrice:
                    // For a unit price input, the total must be the unit price times the quantity.
                    // Which discount rules follow depends on the discount field.
                    yield return TradeItemRule.TotalPriceMustEqualUnitPriceTimesQuantity;

                    switch (item.BasicDiscountField)
                    {
                        case DiscountField.PercentageDiscount:
                            yield return TradeItemRule.UnitDiscountMustEqualUnitPriceTimesPercentageDiscount;
                            yield return TradeItemRule.TotalDiscountMustEqualTotalPriceTimesPercentageDiscount;
                                break;
                        case DiscountField.UnitDiscount:
                            yield return TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice;
                            yield return TradeItemRule.TotalDiscountMustEqualUnitDiscountTimesQuantity;
                            break;
                        case DiscountField.TotalDiscount:
                            yield return TradeItemRule.PercentageDiscountMustEqualTotalDiscountDivTotalPrice;
                            yield return TradeItemRule.UnitDiscountMustEqualTotalDiscountDivQuantity;
                            break;
                    }

                    yield return TradeItemRule.UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate;
                    yield return TradeItemRule.TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate;
                    break;
                case PriceField.TotalPrice:
                    // For a total price input, the check runs from total to unit, matching how
                    // CalculatePrices derived UnitPrice.
                    yield return TradeItemRule.UnitPriceMustEqualTotalPriceDivQuantity;

                    switch (item.BasicDiscountField)
                    {
                        case DiscountField.PercentageDiscount:
                            yield return TradeItemRule.UnitDiscountMustEqualUnitPriceTimesPercentageDiscount;
                            yield return TradeItemRule.TotalDiscountMustEqualTotalPriceTimesPercentageDiscount;
                            break;
                        case DiscountField.UnitDiscount:
                            yield return TradeItemRule.TotalDiscountMustEqualUnitDiscountTimesQuantity;
                            yield return TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice;
                            break;
                        case DiscountField.TotalDiscount:
                            yield return TradeItemRule.UnitDiscountMustEqualTotalDiscountDivQuantity;
                            yield return TradeItemRule.PercentageDiscountMustEqualTotalDiscountDivTotalPrice;
                            break;
                    }

                    yield return TradeItemRule.UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate;
                    yield return TradeItemRule.TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate;
                    break;
                case PriceField.UnitNetPrice:
                    // The net and gross branches return no rule that depends on the discount
                    // field, because CalculatePrices derives discounts from prices in those cases.
                    yield return TradeItemRule.TotalNetPriceMustEqualUnitNetPriceTimesQuantity;
                    yield return TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice;
                    yield return TradeItemRule.UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate;
                    yield return TradeItemRule.TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate;
                    break;
                case PriceField.TotalNetPrice:
                    yield return TradeItemRule.UnitNetPriceMustEqualTotalNetPriceDivQuantity;
                    yield return TradeItemRule.PercentageDiscountMustEqualTotalDiscountDivTotalPrice;
                    yield return TradeItemRule.UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate;
                    yield return TradeItemRule.TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate;
                    break;
                case PriceField.UnitGrossPrice:
                    // With gross input, the net prices are checked against the gross prices and no
                    // rule links gross back to net.
                    yield return TradeItemRule.TotalGrossPriceMustEqualUnitGrossPriceTimesQuantity;
                    yield return TradeItemRule.UnitNetPriceMustEqualUnitGrossPriceDivVatRate;
                    yield return TradeItemRule.TotalNetPriceMustEqualTotalGrossPriceDivVatRate;
                    yield return TradeItemRule.PercentageDiscountMustEqualUnitDiscountDivUnitPrice;
                    break;
                case PriceField.TotalGrossPrice:
                    yield return TradeItemRule.UnitGrossPriceMustEqualTotalGrossPriceDivQuantity;
                    yield return TradeItemRule.TotalNetPriceMustEqualTotalGrossPriceDivVatRate;
                    yield return TradeItemRule.UnitNetPriceMustEqualUnitGrossPriceDivVatRate;
                    yield return TradeItemRule.PercentageDiscountMustEqualTotalDiscountDivTotalPrice;
                    break;
            }
        }

        /// <summary>
        /// The filter is deferred: each rule is checked only when the result is enumerated, against
        /// the item's values at that moment. An empty sequence means every applicable rule holds.
        /// </summary>
        public static IEnumerable<TradeItemRule> GetErrors(this ITradeItem item)
        {
            return item.GetRules().Where(e => !e.Check(item));
        }
    }

    /// <summary>
    /// An equality between one item property and a value computed from other properties, checked at
    /// a given number of decimals. Instances are created only through the static properties below
    /// because every constructor is private.
    /// </summary>
    public class TradeItemRule
    {
        /// <summary>
        /// Reads the property being checked. It is compiled from the expression passed to the
        /// constructor.
        /// </summary>
        private readonly Func<ITradeItem, decimal> _property;
        /// <summary>
        /// Computes the value the property is expected to equal, before rounding.
        /// </summary>
        private readonly Func<ITradeItem, decimal> _validation;
        /// <summary>
        /// Gives the number of decimals the expected value is rounded to, evaluated for each item
        /// at check time.
        /// </summary>
        private readonly Func<ITradeItem, byte> _precision;

        /// <summary>
        /// The property is taken as an expression tree so that it can serve both as a name, through
        /// GetExpressionText, and as a compiled delegate that reads the value.
        /// </summary>
        private TradeItemRule(TradeItemRuleName name, Expression<Func<ITradeItem, decimal>> property, Func<ITradeItem, decimal> validation, Func<ITradeItem, byte> precision)
        {
            RuleName = name;
            PropertyName = property.GetExpressionText();
            _property = property.Compile();
            _validation = validation;
            _precision = precision;
        }

        /// <summary>
        /// The default precision is the item's CurrencyDecimals, read when the rule is checked, so
        /// the same rule instance works for every currency.
        /// </summary>
        private TradeItemRule(TradeItemRuleName name, Expression<Func<ITradeItem, decimal>> property, Func<ITradeItem, decimal> validation)
            : this(name, property, validation, e => e.CurrencyDecimals)
        {
        }

        /// <summary>
        /// The given precision is captured by the lambda, so the rule always rounds to that fixed
        /// number of decimals.
        /// </summary>
        private TradeItemRule(TradeItemRuleName name, Expression<Func<ITradeItem, decimal>> property, Func<ITradeItem, decimal> validation, byte precision)
            : this(name, property, validation, e => precision)
        {
        }

        /// <summary>
        /// The rule holds when TotalPrice equals UnitPrice times Quantity rounded to currency
        /// decimals. A TotalPrice derived from an exact figure passes, while UnitPrice 3.33 with
        /// Quantity 3 against TotalPrice 10.00 fails.
        /// </summary>
        public static TradeItemRule TotalPriceMustEqualUnitPriceTimesQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalPriceMustEqualUnitPriceTimesQuantity,
            property: e => e.TotalPrice,
            validation: e => e.UnitPrice * e.Quantity
        );

        public static TradeItemRule UnitDiscountMustEqualUnitPriceTimesPercentageDiscount { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitDiscountMustEqualUnitPriceTimesPercentageDiscount,
            property: e => e.UnitDiscount,
            validation: e => e.UnitPrice * e.PercentageDiscount
        );

        public static TradeItemRule TotalDiscountMustEqualUnitDiscountTimesQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalDiscountMustEqualUnitDiscountTimesQuantity,
            property: e => e.TotalDiscount,
            validation: e => e.UnitDiscount * e.Quantity
        );

        /// <summary>
        /// It uses 8 decimals, the same precision CalculatePrices uses for percentages, and treats
        /// a zero unit price as 0 in line with CalculatePrices.
        /// </summary>
        public static TradeItemRule PercentageDiscountMustEqualUnitDiscountDivUnitPrice { get; } = new TradeItemRule(
            name: TradeItemRuleName.PercentageDiscountMustEqualUnitDiscountDivUnitPrice,
            property: e => e.PercentageDiscount,
            validation: e => e.UnitPrice == 0.0m ? 0.0m : e.UnitDiscount / e.UnitPrice,
            precision: 8);

        public static TradeItemRule PercentageDiscountMustEqualTotalDiscountDivTotalPrice { get; } = new TradeItemRule(
            name: TradeItemRuleName.PercentageDiscountMustEqualTotalDiscountDivTotalPrice,
            property: e => e.PercentageDiscount,
            validation: e => e.TotalPrice == 0.0m ? 0.0m : e.TotalDiscount / e.TotalPrice,
            precision: 8);

        /// <summary>
        /// The zero-quantity guard mirrors CalculatePrices, which stores 0 in that case.
        /// </summary>
        public static TradeItemRule UnitDiscountMustEqualTotalDiscountDivQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitDiscountMustEqualTotalDiscountDivQuantity,
            property: e => e.UnitDiscount,
            validation: e => e.Quantity == 0.0m ? 0.0m : e.TotalDiscount / e.Quantity
        );

        public static TradeItemRule TotalNetPriceMustEqualUnitNetPriceTimesQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalNetPriceMustEqualUnitNetPriceTimesQuantity,
            property: e => e.TotalNetPrice,
            validation: e => e.UnitNetPrice * e.Quantity
        );

        public static TradeItemRule TotalGrossPriceMustEqualUnitGrossPriceTimesQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalGrossPriceMustEqualUnitGrossPriceTimesQuantity,
            property: e => e.TotalGrossPrice,
            validation: e => e.UnitGrossPrice * e.Quantity
        );

        /// <summary>
        /// TotalPrice 10.00 over Quantity 3 gives 3.333…, which rounds to 3.33 and so matches the
        /// UnitPrice that CalculatePrices derived.
        /// </summary>
        public static TradeItemRule UnitPriceMustEqualTotalPriceDivQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitPriceMustEqualTotalPriceDivQuantity,
            property: e => e.UnitPrice,
            validation: e => e.Quantity == 0.0m ? 0.0m : e.TotalPrice / e.Quantity
        );

        public static TradeItemRule TotalDiscountMustEqualTotalPriceTimesPercentageDiscount { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalDiscountMustEqualTotalPriceTimesPercentageDiscount,
            property: e => e.TotalDiscount,
            validation: e => e.TotalPrice * e.PercentageDiscount
        );

        public static TradeItemRule UnitNetPriceMustEqualTotalNetPriceDivQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitNetPriceMustEqualTotalNetPriceDivQuantity,
            property: e => e.UnitNetPrice,
            validation: e => e.Quantity == 0.0m ? 0.0m : e.TotalNetPrice / e.Quantity
        );

        public static TradeItemRule UnitGrossPriceMustEqualTotalGrossPriceDivQuantity { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitGrossPriceMustEqualTotalGrossPriceDivQuantity,
            property: e => e.UnitGrossPrice,
            validation: e => e.Quantity == 0.0m ? 0.0m : e.TotalGrossPrice / e.Quantity
        );

        /// <summary>
        /// It is checked for every item. It holds after the clamping in the net and gross branches
        /// because the discount is then 0 and the list price equals the net price.
        /// </summary>
        public static TradeItemRule UnitPriceMustEqualUnitNetPricePlusUnitDiscount { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitPriceMustEqualUnitNetPricePlusUnitDiscount,
            property: e => e.UnitPrice,
            validation: e => e.UnitNetPrice + e.UnitDiscount
        );

        public static TradeItemRule TotalPriceMustEqualTotalNetPricePlusTotalDiscount { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalPriceMustEqualTotalNetPricePlusTotalDiscount,
            property: e => e.TotalPrice,
            validation: e => e.TotalNetPrice + e.TotalDiscount
        );

        /// <summary>
        /// A VatRate of -1 makes the divisor zero, so the expected value is 0 instead of a division
        /// by zero.
        /// </summary>
        public static TradeItemRule UnitNetPriceMustEqualUnitGrossPriceDivVatRate { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitNetPriceMustEqualUnitGrossPriceDivVatRate,
            property: e => e.UnitNetPrice,
            validation: e => e.VatRate == -1m ? 0.0m : e.UnitGrossPrice / (1.0m + e.VatRate)
        );

        public static TradeItemRule TotalNetPriceMustEqualTotalGrossPriceDivVatRate { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalNetPriceMustEqualTotalGrossPriceDivVatRate,
            property: e => e.TotalNetPrice,
            validation: e => e.VatRate == -1m ? 0.0m : e.TotalGrossPrice / (1.0m + e.VatRate)
        );

        /// <summary>
        /// The item's already rounded unit net price is multiplied by 1 plus VatRate and rounded to
        /// currency decimals, which is exactly what CalculatePrices stores.
        /// </summary>
        public static TradeItemRule UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate { get; } = new TradeItemRule(
            name: TradeItemRuleName.UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate,
            property: e => e.UnitGrossPrice,
            validation: e => e.UnitNetPrice * (1.0m + e.VatRate)
        );

        public static TradeItemRule TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate { get; } = new TradeItemRule(
            name: TradeItemRuleName.TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate,
            property: e => e.TotalGrossPrice,
            validation: e => e.TotalNetPrice * (1.0m + e.VatRate)
        );

        /// <summary>
        /// Identifies the rule by its TradeItemRuleName value.
        /// </summary>
        public TradeItemRuleName RuleName { get; }

        /// <summary>
        /// The text produced from the property expression, used to report which field a failed rule
        /// concerns.
        /// </summary>
        public string PropertyName { get; }

        /// <summary>
        /// Only the expected value is rounded. The stored property is compared as it is, so a
        /// property holding more decimals than the precision fails. Decimal equality ignores
        /// trailing zeros, so 30.0 equals 30.00.
        /// </summary>
        public bool Check(ITradeItem item)
        {
            return _property.Invoke(item) == _validation.Invoke(item).Round(_precision(item));
        }
    }
}
