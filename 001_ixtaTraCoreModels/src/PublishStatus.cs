/*
 * Publication states of an item: unpublished, published or featured.
 */
namespace ixtaTra.Core.Models
{
    public enum PublishStatus : byte
    {
        Unpublished = 0,
        Published = 1,
        Featured = 2,
    }
}
