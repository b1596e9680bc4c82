/*
 * Extension methods on Assembly that read an embedded resource as text and list the exported
 * concrete types that are assignable to one or more base types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.Reflection
{
    public static class AssemblyExtensions
    {
        public static string GetManifestResourceText(this Assembly assembly, string name)
        {
            // The match is by suffix, so "Data.json" finds "MyApp.Resources.Data.json".
            // SingleOrDefault throws when more than one resource name ends with name, and null is
            // returned when none does.
            var resourceName = assembly.GetManifestResourceNames().SingleOrDefault(r => r.EndsWith(name));
            if (resourceName == null) return null;
            using (var stream = new IO.StreamReader(assembly.GetManifestResourceStream(resourceName)))
            {
                return stream.ReadToEnd();
            }
        }

        public static IEnumerable<Type> GetExportedConcreteTypes<TBase>(this Assembly assembly)
        {
            return assembly.ExportedTypes.Where(t => typeof(TBase).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract);
        }

        public static IEnumerable<Type> GetExportedConcreteTypes(this Assembly assembly, params Type[] baseTypes)
        {
            // A type must be assignable to every given base type. With no base types, All is true,
            // so every exported concrete type matches.
            return assembly.ExportedTypes.Where(t => baseTypes.All(bt => bt.IsAssignableFrom(t)) && !t.IsInterface && !t.IsAbstract);
        }
    }
}
