/*
 * A flat view of an input language with its code, names and priority.
 */
namespace ixtaTra.Core.Models
{
    public class InputLanguageView
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string NativeName { get; set; }
        public int Priority { get; set; }

        public string GetFullName()
        {
            // Equal names give just Name, e.g. "English"; otherwise the result is Name followed by
            // the native name in parentheses.
            if (this.Name == this.NativeName)
                return this.Name;

            return this.Name + " (" + this.NativeName + ")";
        }
    }
}
