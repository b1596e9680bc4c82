/*
 * First, last and middle name of a person.
 */
namespace ixtaTra.Core.Models
{
    public interface IPersonName
    {
        string FirstName { get; set; }

        string LastName { get; set; }

        string MiddleName { get; set; }
    }
}
