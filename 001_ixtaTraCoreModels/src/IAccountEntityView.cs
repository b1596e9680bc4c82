/*
 * Read-only account link for view models, exposing AccountId without a setter.
 */
namespace ixtaTra.Core.Models
{
    public interface IAccountEntityView
    {
        int AccountId { get; }
    }
}
