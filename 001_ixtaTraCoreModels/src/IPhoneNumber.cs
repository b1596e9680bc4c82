/*
 * Phone number with an optional type and a description.
 */
namespace ixtaTra.Core.Models
{
    public interface IPhoneNumber
    {
        PhoneType? Type { get; set; }

        string Number { get; set; }

        string Description { get; set; }
    }
}
