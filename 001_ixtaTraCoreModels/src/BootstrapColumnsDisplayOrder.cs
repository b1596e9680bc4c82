/*
 * Whether a row's columns keep their order or reverse on smaller screens.
 */
namespace ixtaTra.Core.Models
{
    public enum BootstrapColumnsDisplayOrder : byte
    {
        Normal = 0,
        ReverseOnSmallerScreens = 1
    }
}
