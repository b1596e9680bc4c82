/*
 * Computes trade-level totals by summing a per-line value over Items and, for money totals, adding
 * the matching value from Fees. Quantity and discount come from items only. No state is kept, so
 * the methods can be called in any order, and an empty trade yields zero or an empty map.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public static class TradeExtensions
    {
        public static decimal GetTotalQuantity(this ITrade e)
        {
            return e.Items.Sum(x => x.Quantity);
        }

        /// <summary>
        /// Fees have no separate price value, so their net amount is added to the items' total
        /// price.
        /// </summary>
        public static decimal GetTotalPrice(this ITrade e)
        {
            return e.Items.Sum(x => x.TotalPrice) + e.Fees.Sum(x => x.NetAmount);
        }

        public static decimal GetTotalDiscount(this ITrade e)
        {
            return e.Items.Sum(x => x.TotalDiscount);
        }

        public static decimal GetTotalNetPrice(this ITrade e)
        {
            return e.Items.Sum(x => x.TotalNetPrice) + e.Fees.Sum(x => x.NetAmount);
        }

        public static decimal GetTotalVatAmount(this ITrade e)
        {
            return e.Items.Sum(x => x.TotalVatAmount) + e.Fees.Sum(x => x.VatAmount);
        }

        public static decimal GetTotalGrossPrice(this ITrade e)
        {
            return e.Items.Sum(x => x.TotalGrossPrice) + e.Fees.Sum(x => x.GrossAmount);
        }

        /// <summary>
        /// Zero-rate lines are left out; e.g. item nets 100 at rate 20 and 50 at rate 0, plus a fee
        /// of 10 at rate 20, give 110.
        /// </summary>
        public static decimal GetTotalTaxableAmount(this ITrade e)
        {
            return e.Items.Where(x => x.VatRate != decimal.Zero)
                .Sum(x => x.TotalNetPrice) + e.Fees.Where(x => x.VatRate != decimal.Zero)
                .Sum(x => x.NetAmount);
        }

        /// <summary>
        /// Items and fees with the same rate share one entry, and zero-rate lines get none; e.g.
        /// item VAT 4 and fee VAT 1, both at rate 20, yield {20: 5}.
        /// </summary>
        public static Dictionary<decimal, decimal> GetVatRateTotals(this ITrade e)
        {
            var result = new Dictionary<decimal, decimal>();

            foreach (var item in e.Items)
            {
                if (item.VatRate != decimal.Zero)
                {
                    // Seeding zero first lets the += below work on the first line seen at a new
                    // rate.
                    if (!result.ContainsKey(item.VatRate))
                    {
                        result.Add(item.VatRate, decimal.Zero);
                    }

                    result[item.VatRate] += item.TotalVatAmount;
                }
            }

            foreach (var fee in e.Fees)
            {
                if (fee.VatRate != decimal.Zero)
                {
                    if (!result.ContainsKey(fee.VatRate))
                    {
                        result.Add(fee.VatRate, decimal.Zero);
                    }

                    result[fee.VatRate] += fee.VatAmount;
                }
            }
            
            return result;
        }
    }
}
