/*
 * One condition on a named property: an operator and a string value to compare against.
 */
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class ImportDataFilter
    {
        [Required]
        public string Property { get; set; }
        public ComparisonOperator Operator { get; set; }
        public string Value { get; set; }
    }
}
