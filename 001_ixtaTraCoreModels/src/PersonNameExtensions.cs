/*
 * Formats a person's name in the requested order, shortening the middle name to its first letter
 * and a dot.
 */
using System.Linq;

namespace ixtaTra.Core.Models
{
    public static class PersonNameExtensions
    {
        public static string GetPersonName(this IPersonName personName, NameOrder nameOrder)
        {
            if (nameOrder == NameOrder.LastNameFirst)
            {
                // Empty parts are dropped before joining with spaces, e.g. last "B", middle "Carl"
                // and first "A" give "B C. A".
                return new[] { personName.LastName, personName.MiddleName.HasValue(m => m.Substring(0, 1) + "."), personName.FirstName }
                    .Where(x => x.HasValue())
                    .Join(" ");
            }
            else
            {
                return new[] { personName.FirstName, personName.MiddleName.HasValue(m => m.Substring(0, 1) + "."), personName.LastName }
                    .Where(x => x.HasValue())
                    .Join(" ");
            }
        }
    }
}
