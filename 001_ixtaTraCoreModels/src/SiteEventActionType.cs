/*
 * Actions a site event can trigger; the only one defined is RunScript.
 */
namespace ixtaTra.Core.Models
{
    public enum SiteEventActionType : byte
    {
        RunScript = 1,
    }
}
