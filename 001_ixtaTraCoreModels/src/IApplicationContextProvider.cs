/*
 * Supplies the current ApplicationContext to code that needs it.
 */
namespace ixtaTra.Core.Models
{
    public interface IApplicationContextProvider
    {
        ApplicationContext GetApplicationContext();
    }
}
