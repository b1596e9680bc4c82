/*
 * Lists the plugins the code can name by a number.
 */
namespace ixtaTra.Core.Models
{
    public enum PluginType : int
    {
        MyData = 1,
        Softone = 2,
    }
}
