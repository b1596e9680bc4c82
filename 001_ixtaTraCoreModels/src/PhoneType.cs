/*
 * Kinds of phone number: landline, mobile or fax.
 */
namespace ixtaTra.Core.Models
{
    public enum PhoneType : byte
    {
        Landline = 1,
        Mobile = 2,
        Fax = 3,
    }
}
