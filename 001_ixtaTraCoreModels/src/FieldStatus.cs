/*
 * Field visibility states, numbered implicitly: Hidden 0, Optional 1, Required 2.
 */
namespace ixtaTra.Core.Models
{
    public enum FieldStatus : byte
    {
        Hidden, Optional, Required
    }
}
