/*
 * Translatable title and description of a fee.
 */
namespace ixtaTra.Core.Models
{
    public interface IFeeTranslation
    {
        string Title { get; set; }

        string Description { get; set; }
    }
}
