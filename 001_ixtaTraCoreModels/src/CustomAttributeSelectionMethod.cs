/*
 * Chooses a drop-down list or radio buttons for picking an attribute option.
 */
namespace ixtaTra.Core.Models
{
    public enum CustomAttributeSelectionMethod : byte
    {
        DropDownList = 0,
        RadioButtons = 1
    }
}
