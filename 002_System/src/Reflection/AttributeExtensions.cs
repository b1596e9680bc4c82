/*
 * Tests whether a type or member carries an attribute of type T, optionally including inherited
 * attributes.
 */
using System.Linq;
using System.Reflection;

namespace System.Reflection
{
    public static class AttributeExtensions
    {
        public static bool HasAttribute<T>(this ICustomAttributeProvider provider, bool inherit = false) where T : Attribute
        {
            return provider.GetCustomAttributes(typeof(T), inherit).OfType<T>().Any();
        }
    }
}
