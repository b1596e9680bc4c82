/*
 * A driver is a contact record with no fields of its own.
 */
namespace ixtaTra.Core.Models
{
    public class Driver : ContactEntity
    {
    }
}
