/*
 * A duration with a unit, months by default.
 */
namespace ixtaTra.Core.Models;

public class ProductLifetime
{
    public int? Duration { get; set; }

    public TimeInterval Unit { get; set; } = TimeInterval.Months;

    /// <summary>
    /// Null and zero both count as no lifetime.
    /// </summary>
    public bool HasValue() => (Duration ?? 0) != 0;
}
