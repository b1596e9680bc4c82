/*
 * Input field types, numbered from Text at 0 through Multiline at 6.
 */
namespace ixtaTra.Core.Models
{
    public enum FieldType : byte
    {
        Text = 0,
        Email = 1,
        Number = 2,
        Date = 3,
        Check = 4,
        DropDown = 5,
        Multiline = 6
    }
}
