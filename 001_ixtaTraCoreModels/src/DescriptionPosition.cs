/*
 * Places a description above, 0, or below, 1, its content.
 */
namespace ixtaTra.Core.Models
{
    public enum DescriptionPosition : byte
    {
        Top = 0,
        Bottom = 1
    }
}
