/*
 * Builds a label from the display name, the native name when it differs, and the culture name in
 * parentheses.
 */
namespace System.Globalization
{
    public static class CultureInfoExtensions
    {
        public static string GetFullName(this CultureInfo info)
        {
            return info.DisplayName + (info.NativeName != info.DisplayName ? " / " + info.NativeName : "")
                + " (" + info.Name + ")";
        }
    }
}
