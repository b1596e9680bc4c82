/*
 * Aggregates a sequence of decimals by the chosen TotalMethod, returning zero for empty input or
 * an unrecognized method.
 */
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public static class TotalMethodExtensions
    {
        public static decimal GetTotal(this IEnumerable<decimal> values, TotalMethod method)
        {
            // This check comes first, so Min, Max and Average, which throw on empty sequences, are
            // never reached without values.
            if(!values.Any())
            {
                return decimal.Zero;
            }

            switch (method)
            {
                case TotalMethod.Sum:
                    return values.Sum();
                // Both counts skip zeros: for 0, 2, 2, 5, Count gives 3 and CountDistinct gives 2.
                case TotalMethod.Count:
                    return values.Where(v=> v != decimal.Zero).Count();
                case TotalMethod.Min:
                    return values.Min();
                case TotalMethod.Max:
                    return values.Max();
                case TotalMethod.Average:
                    return values.Average();
                case TotalMethod.CountDistinct:
                    return values.Where(v => v != decimal.Zero).Distinct().Count();
                default:
                    return decimal.Zero;
            }
        }
    }
}
