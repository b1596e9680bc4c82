/*
 * Pairs a reflected method with the argument values for one call.
 */
using System.Reflection;

namespace System.Reflection
{
    public class MethodCallContext
    {
        public MethodInfo MethodInfo { get; set; }
        public object[] Parameters { get; set; }
    }
}
