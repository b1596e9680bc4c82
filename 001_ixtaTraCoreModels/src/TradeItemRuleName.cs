/*
 * Names the arithmetic rules between a trade line's fields, as ITradeItem lays them out. Codes in
 * the 100s derive forward from the unit price and codes in the 200s from the total price. Codes
 * from 300 upward work back from net or gross values.
 */
namespace ixtaTra.Core.Models
{
    public enum TradeItemRuleName : int
    {
        /// <summary>
        /// Read forward with UnitPrice 10, Quantity 3, a 0.1 discount and 0.24 VAT: TotalPrice 30,
        /// UnitDiscount 1, TotalDiscount 3, UnitNetPrice 9, TotalNetPrice 27, UnitGrossPrice 11.16,
        /// TotalGrossPrice 33.48.
        /// </summary>
        TotalPriceMustEqualUnitPriceTimesQuantity = 100,

        UnitDiscountMustEqualUnitPriceTimesPercentageDiscount = 101,
        TotalDiscountMustEqualUnitDiscountTimesQuantity = 102,

        PercentageDiscountMustEqualUnitDiscountDivUnitPrice = 103,
        PercentageDiscountMustEqualTotalDiscountDivTotalPrice = 104,
        UnitDiscountMustEqualTotalDiscountDivQuantity = 105,

        UnitNetPriceMustEqualUnitPriceMinusUnitDiscount = 106,
        TotalNetPriceMustEqualUnitNetPriceTimesQuantity = 107,

        /// <summary>
        /// 108 and 109 build the gross value from net times one plus the rate. 110 and 111 build it
        /// by adding the VAT amount, or by scaling the unit gross.
        /// </summary>
        UnitGrossPriceMustEqualUnitNetPriceTimesOnePlusVatRate = 108,
        TotalGrossPriceMustEqualTotalNetPriceTimesOnePlusVatRate = 109,

        UnitGrossPriceMustEqualUnitNetPricePlusUnitVatAmount = 110,
        TotalGrossPriceMustEqualUnitGrossPriceTimesQuantity = 111,

        //----------------------------------------------------------//
        //Calculate unit prices based on total prices of each item
        UnitPriceMustEqualTotalPriceDivQuantity = 200,
        /// <summary>
        /// The 200s start from the total and split it per unit by dividing by Quantity. A zero
        /// Quantity leaves those divisions with no value.
        /// </summary>
        TotalDiscountMustEqualTotalPriceTimesPercentageDiscount = 201,

        TotalNetPriceMustEqualTotalPriceMinusTotalDiscount = 207,
        UnitNetPriceMustEqualTotalNetPriceDivQuantity = 208,

        TotalVatAmountMustEqualTotalNetPriceTimesVatRate = 209,
        UnitVatAmountMustEqualTotalVatAmountDivQuantity = 210,

        TotalGrossPriceMustEqualTotalNetPricePlusTotalVatAmount = 211,
        UnitGrossPriceMustEqualTotalGrossPriceDivQuantity = 212,

        //----------------------------------------------------------//
        UnitPriceMustEqualUnitNetPriceDivPercentageDiscount = 301,

        /// <summary>
        /// The 300s work back to the unit price from the unit net price, through either the
        /// percentage or the unit discount.
        /// </summary>
        UnitPriceMustEqualUnitNetPricePlusUnitDiscount = 305,

        //----------------------------------------------------------//
        TotalPriceMustEqualTotalNetPricePlusTotalDiscount = 309,

        /// <summary>
        /// The 400s do the same for the total price, working from the total net price.
        /// </summary>
        TotalPriceMustEqualTotalNetPriceDivPercentageDiscount = 401,

        //----------------------------------------------------------//
        UnitNetPriceMustEqualUnitGrossPriceDivVatRate = 501,

        /// <summary>
        /// The 500s work back from the unit gross price to the unit net price and unit VAT amount.
        /// </summary>
        UnitVatAmountMustEqualUnitGrossPriceMinusUnitNetPrice = 503,

        //----------------------------------------------------------//
        TotalNetPriceMustEqualTotalGrossPriceDivVatRate = 601,

        /// <summary>
        /// The 600s are the total-level match to the 500s, starting from the total gross price.
        /// </summary>
        TotalVatAmountMustEqualTotalGrossPriceMinusTotalNetPrice = 603,
    }
}
