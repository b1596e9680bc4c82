/*
 * Read-only Id of any key type for view models.
 */
namespace ixtaTra.Core.Models
{
    public interface IEntityView<TKey>
    {
        TKey Id { get; }
    }
}
