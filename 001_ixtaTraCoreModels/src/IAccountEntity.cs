/*
 * Marks an entity that belongs to an account through its AccountId.
 */
namespace ixtaTra.Core.Models
{
    public interface IAccountEntity
    {
        int AccountId { get; set; }
    }
}
