/*
 * Items per deck row; each value equals its item count, 1 to 4.
 */
namespace ixtaTra.Core.Models
{
    public enum DeckGrid : byte
    {
        OneItemPerRow = 1,
        TwoItemsPerRow = 2,
        ThreeItemsPerRow = 3,
        FourItemsPerRow = 4
    }
}
