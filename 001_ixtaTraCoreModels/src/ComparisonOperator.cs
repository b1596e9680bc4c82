/*
 * Twelve comparison operators numbered 0 to 11, each followed by its negation or inclusive
 * variant.
 */
namespace ixtaTra.Core.Models
{
    public enum ComparisonOperator : byte
    {
        EqualTo,
        NotEqualTo,
        Contains,
        DoesNotContain,
        StartsWith,
        DoesNotStartWith,
        EndsWith,
        DoesNotEndWith,
        GreaterThan,
        GreaterThanOrEqualTo,
        LessThan,
        LessThanOrEqualTo
    }
}
