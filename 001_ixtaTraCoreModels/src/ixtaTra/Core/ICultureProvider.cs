/*
 * Exposes the current formatting culture and the current UI culture.
 */
using System.Globalization;

namespace ixtaTra.Core
{
    public interface ICultureProvider
    {
        CultureInfo CurrentCulture { get; }

        CultureInfo CurrentUICulture { get; }
    }
}
