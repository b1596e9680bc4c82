/*
 * Holds one chart filter: a property, comparison operator and value.
 */
namespace ixtaTra.Core.Models
{
    public class ChartFilter
    {
        public string Property { get; set; }

        public ComparisonOperator Operator { get; set; }

        public string Value { get; set; }
    }
}
