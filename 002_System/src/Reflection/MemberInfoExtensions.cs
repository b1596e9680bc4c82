/*
 * Maps a reflected member to the type it yields: an event's handler type, a field's type, a
 * method's return type or a property's type.
 */
using System.Reflection;

namespace System.Reflection
{
    public static class MemberInfoExtensions
    {
        public static Type GetReturnType(this MemberInfo member)
        {
            if (member == null) return null;
            switch (member.MemberType)
            {
                case MemberTypes.Event:
                    return ((EventInfo) member).EventHandlerType;
                case MemberTypes.Field:
                    return ((FieldInfo) member).FieldType;
                case MemberTypes.Method:
                    return ((MethodInfo) member).ReturnType;
                case MemberTypes.Property:
                    return ((PropertyInfo) member).PropertyType;
                default:
                    // Constructors, nested types and other member kinds have no single value type,
                    // so they raise ArgumentException. A null member returns null instead.
                    throw new ArgumentException("Argument member must be of type EventInfo, FieldInfo, MethodInfo or PropertyInfo");
            }
        }
    }
}
