/*
 * Says whether an item's price was entered as net or gross.
 */
namespace ixtaTra.Core.Models
{
    public enum ItemPriceField : byte
    {
        NetPrice = 0,
        GrossPrice = 1
    }
}
