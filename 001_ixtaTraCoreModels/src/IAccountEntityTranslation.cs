/*
 * Account-scoped translation linked to its parent entity through ParentId.
 */
namespace ixtaTra.Core.Models
{
    public interface IAccountEntityTranslation : IAccountEntity, ITranslation
    {
        long ParentId { get; set; }
    }
}
