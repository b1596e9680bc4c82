/*
 * Gives an entity a settable Id of any key type.
 */
namespace ixtaTra.Core.Models
{
    public interface IEntity<TKey>
    {
        TKey Id { get; set; }
    }
}
