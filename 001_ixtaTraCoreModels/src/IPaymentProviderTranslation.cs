/*
 * Translatable name and description of a payment provider.
 */
namespace ixtaTra.Core.Models
{
    public interface IPaymentProviderTranslation
    {
        string Name { get; set; }

        string Description { get; set; }
    }
}
