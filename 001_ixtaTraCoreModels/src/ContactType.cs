/*
 * Marks a contact as an individual, 0, or a business, 1.
 */
namespace ixtaTra.Core.Models
{
    public enum ContactType : byte
    {
        Individual = 0,
        Business = 1
    }
}
