/*
 * Type inspection helpers that unwrap Nullable, recognise collection, enumerable, list, Task and
 * Expression shapes, map CLR types to SqlDbType, walk dotted property paths and list an object's
 * JSON property keys. Most generic-shape checks compare GetGenericTypeDefinition of the type
 * itself or of its implemented interfaces; base classes are not searched. Several methods call
 * IsNullable first so that T? is classified like T.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace System
{
    public static class TypeExtensions
    {
        public static bool IsNullable(this Type t)
        {
            return Nullable.GetUnderlyingType(t) != null;
        }

        public static bool IsNullableEnum(this Type t)
        {
            var u = Nullable.GetUnderlyingType(t);
            return u != null && u.IsEnum;
        }

        public static bool IsNullableEnum(this Type t, out Type baseType)
        {
            baseType = Nullable.GetUnderlyingType(t);
            return baseType != null && baseType.IsEnum;
        }

        public static object GetDefault(this Type type)
        {
            // Value types get a fresh default instance through Activator, such as 0 for int, and
            // null for int? because an empty boxed Nullable is null. Reference types get null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// Returns the public parameterless constructor, or null when there is none.
        /// </summary>
        public static ConstructorInfo GetConstructor(this Type type)
        {
            return type.GetConstructor(new Type[0]);
        }

        public static string GetFullName(this Type t)
        {
            // Gives the full type name plus the assembly's simple name with no space, such as
            // "Shop.Order,Shop" for type Order in assembly Shop.
            return t.FullName + "," + t.Assembly.FullName.Split(',').First();
        }

        /// <summary>
        /// True only for Task&lt;X&gt; itself where X is assignable to T. The non-generic Task and
        /// classes derived from Task&lt;X&gt; are rejected.
        /// </summary>
        public static bool IsTaskType<T>(this Type type)
        {
            return type.IsGenericType &&
                   type.GetGenericTypeDefinition() == typeof(Task<>) &&
                   type.GetGenericArguments().First().IsType<T>();
        }

        public static bool IsType<T>(this Type type)
        {
            return typeof(T).IsAssignableFrom(type);
        }

        public static bool IsAnyType(this Type type, params Type[] types)
        {
            return types.Any(t => t.IsAssignableFrom(type));
        }

        /// <summary>
        /// Matches ICollection&lt;T&gt; itself or any type implementing it. The non-generic
        /// ICollection does not count.
        /// </summary>
        public static bool IsCollection(this Type type)
        {
            if (type == null)
                return false;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ICollection<>))
                return true;
            return type.GetInterfaces().Any(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ICollection<>));
        }

        public static IEnumerable<Type> GetCollectionTypes(this Type type)
        {
            if (type == null)
                yield break;
            // When type is itself ICollection<T>, only it is returned. Otherwise each implemented
            // ICollection<T> is returned, so a class implementing two of them yields both.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(ICollection<>))
                yield return type;
            else
                foreach (var t in type.GetInterfaces())
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ICollection<>))
                        yield return t;
        }

        public static bool IsBooleanType(this Type type)
        {
            return type == typeof(bool) || type == typeof(bool?);
        }

        public static bool IsNumericType(this Type type)
        {
            if (type == null)
                return false;
            if (type.IsNullable())
                type = Nullable.GetUnderlyingType(type);
            // DateTime and DateTimeOffset count as numeric here, while byte, sbyte and char do
            // not.
            return type == typeof(short) || type == typeof(int) || type == typeof(long) || type == typeof(ushort) || type == typeof(uint) || type == typeof(ulong) || type == typeof(float) || type == typeof(double) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset);
        }

        public static bool IsSimpleType(this Type type)
        {
            // Nullable wrappers are unwrapped recursively. IsPrimitive also covers bool, char,
            // byte, every integer and floating type, and IntPtr.
            if (type.IsNullable())
                return Nullable.GetUnderlyingType(type).IsSimpleType();
            return type.IsPrimitive || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || type.IsEnum;
        }

        /// <summary>
        /// Unlike IsCollection, only ICollection&lt;X&gt; itself qualifies, so List&lt;T&gt;
        /// returns false.
        /// </summary>
        public static bool IsCollectionOf<T>(this Type type)
        {
            if (type == null)
                return false;
            if (!type.IsGenericType)
                return false;
            if (type.GetGenericTypeDefinition() != typeof(ICollection<>))
                return false;
            var itemType = type.GetGenericArguments()[0];
            return typeof(T).IsAssignableFrom(itemType);
        }

        /// <summary>
        /// Requires exactly one generic argument that is an enum or nullable enum, with type
        /// assignable to IEnumerable of that argument. List&lt;Color&gt; passes, while
        /// Dictionary&lt;K, V&gt; fails on the argument count.
        /// </summary>
        public static bool IsEnumerableEnumType(this Type type)
        {
            if (type == null)
                return false;
            if (!type.IsGenericType)
                return false;
            var genericArgument = type.GetGenericArguments();
            if (genericArgument.Length != 1)
                return false;

            var underlyingType = genericArgument[0];
            if (!underlyingType.IsEnum && !underlyingType.IsNullableEnum())
                return false;

            var objectEnumerableType = typeof(IEnumerable<>).MakeGenericType(underlyingType);
            return objectEnumerableType.IsAssignableFrom(type);
        }

        /// <summary>
        /// enumType reports the non-nullable enum, so for List&lt;Color?&gt; it is Color. On
        /// failure it is null for a type that is not generic or takes several arguments, but for
        /// List&lt;string&gt; it still holds string.
        /// </summary>
        public static bool IsEnumerableEnumType(this Type type, out Type enumType)
        {
            enumType = null;
            if (type == null)
                return false;
            if (!type.IsGenericType)
                return false;
            var genericArgument = type.GetGenericArguments();
            if (genericArgument.Length != 1)
                return false;

            enumType = genericArgument[0];

            Type baseType;
            if (enumType.IsNullableEnum(out baseType))
            {
                var objectEnumerableType = typeof(IEnumerable<>).MakeGenericType(enumType);
                var isEnumerableEnumType = objectEnumerableType.IsAssignableFrom(type);
                enumType = baseType;
                return isEnumerableEnumType;
            }

            if (!enumType.IsEnum)
                return false;

            var enumerableType = typeof(IEnumerable<>).MakeGenericType(enumType);
            return enumerableType.IsAssignableFrom(type);
        }

        /// <summary>
        /// The type may be IEnumerable&lt;&gt; itself or implement it. string counts, since it
        /// implements IEnumerable&lt;char&gt;.
        /// </summary>
        public static bool IsGenericEnumerableType(this Type type)
        {
            return type.GetGenericInterfaces(typeof(IEnumerable<>)).Any();
        }

        public static bool IsGenericListType(this Type type)
        {
            return type.GetGenericInterfaces(typeof(IList<>)).Any();
        }

        public static bool IsGenericListType<T>(this Type type)
        {
            // True when some IList<X> on the type has an X assignable to T.
            return type.GetGenericInterfaces(typeof(IList<>)).Any(t => t.GetGenericArguments()[0].IsType<T>());
        }

        public static bool IsGenericExpressionType(this Type type)
        {
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Expression<>);
        }

        public static Type GetExpressionReturnType(this Type expressionType)
        {
            // For Expression<Func<A, B>> this returns B, the delegate's last type argument. A
            // non-generic type makes GetGenericTypeDefinition throw.
            return expressionType.GetGenericTypeDefinition() != typeof(Expression<>) ? null : expressionType.GetGenericArguments()[0].GetGenericArguments().Last();
        }

        /// <summary>
        /// Checks the type itself and its interfaces but not base classes, so a class deriving from
        /// List&lt;int&gt; is not matched against List&lt;&gt;.
        /// </summary>
        public static bool IsGenericType(this Type type, Type genericType)
        {
            return (type.IsGenericType && type.GetGenericTypeDefinition() == genericType) ||
                   type.GetInterfaces().Any(x => x.IsGenericType && x.GetGenericTypeDefinition() == genericType);
        }

        /// <summary>
        /// The type itself comes first when it matches, followed by the matching interfaces in
        /// GetInterfaces order.
        /// </summary>
        public static IEnumerable<Type> GetGenericInterfaces(this Type type, Type genericType)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == genericType)
                yield return type;
            foreach (var t in type.GetInterfaces())
                if (t.IsGenericType && t.GetGenericTypeDefinition() == genericType)
                    yield return t;
        }

        /// <summary>
        /// Nullable is unwrapped first. Guid, byte[] and DateTimeOffset are tested before the
        /// switch because their TypeCode is Object. An enum falls through to its underlying integer
        /// TypeCode, so an int-based enum maps to Int.
        /// </summary>
        public static SqlDbType ToSqlDbType(this Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            if (type.IsNullable())
                type = Nullable.GetUnderlyingType(type);

            if (type == typeof(Guid))
                return SqlDbType.UniqueIdentifier;
            if (type == typeof(byte[]))
                return SqlDbType.VarBinary;
            if (type == typeof(DateTimeOffset))
                return SqlDbType.DateTimeOffset;

            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                    return SqlDbType.Bit;
                case TypeCode.Int16:
                    return SqlDbType.SmallInt;
                case TypeCode.Int32:
                    return SqlDbType.Int;
                case TypeCode.Int64:
                    return SqlDbType.BigInt;
                // ushort and uint map to the next wider signed SQL type so their full range fits.
                case TypeCode.UInt16:
                    return SqlDbType.Int;
                case TypeCode.UInt32:
                    return SqlDbType.BigInt;
                case TypeCode.UInt64:
                    return SqlDbType.BigInt;
                case TypeCode.Single:
                    return SqlDbType.Real;
                case TypeCode.Double:
                    return SqlDbType.Float;
                case TypeCode.Decimal:
                    return SqlDbType.Decimal;
                case TypeCode.DateTime:
                    return SqlDbType.DateTime;
                case TypeCode.Byte:
                    return SqlDbType.TinyInt;
                case TypeCode.Char:
                    return SqlDbType.NChar;
                case TypeCode.String:
                    return SqlDbType.NVarChar;
                default:
                    throw new ArgumentException("Cannot convert type " + type.GetFullName() + " to SqlDbType");
            }
        }

        /// <summary>
        /// Walks each dot-separated segment with a public property lookup. For "Address.City",
        /// Address is looked up on type and City on the type of Address.
        /// </summary>
        public static bool IsValidPropertyPath(this Type type, string propertyPath)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (!propertyPath.HasValue())
                return false;

            foreach (var property in propertyPath.Split('.'))
            {
                var propertyInfo = type.GetProperty(property);
                if (propertyInfo == null)
                    return false;
                type = propertyInfo.PropertyType;
            }

            return true;
        }

        /// <summary>
        /// Being an iterator, it checks nothing, including the null check, until enumerated. An
        /// unknown segment throws ArgumentException only after the earlier properties have already
        /// been yielded.
        /// </summary>
        public static IEnumerable<PropertyInfo> GetPropertiesFromPath(this Type type, string propertyPath)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (!propertyPath.HasValue())
                yield break;

            foreach (var property in propertyPath.Split('.'))
            {
                var propertyInfo = type.GetProperty(property);
                if (propertyInfo == null)
                    throw new ArgumentException("Type " + type.FullName + " does not have a public property named " + property);
                type = propertyInfo.PropertyType;
                yield return propertyInfo;
            }
        }

        public static IEnumerable<string> GetJsonProperties(this object instance)
        {
            // Serializes with camelCase names and keeps null values, so properties holding null
            // still appear, then returns the Keys of what JsonHelper.DeserializeAndFlatten
            // produces.
            return JsonHelper.DeserializeAndFlatten(Newtonsoft.Json.JsonConvert.SerializeObject(instance, new Newtonsoft.Json.JsonSerializerSettings
            {
                NullValueHandling = Newtonsoft.Json.NullValueHandling.Include,
                ContractResolver = new Newtonsoft.Json.Serialization.DefaultContractResolver
                {
                    NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy()
                }
            })).Keys;
        }
    }
}
