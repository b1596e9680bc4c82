
/*
 * Describes a fee on a trade as net, VAT and gross amounts with a VAT rate and currency decimals;
 * the entity form adds a short FeeId and joins IAccountEntity.
 */
namespace ixtaTra.Core.Models
{
    public interface ITradeFee
    {
        FeeType FeeType { get; set; }
        string Description { get; set; }
        decimal NetAmount { get; set; }
        decimal VatRate { get; set; }
        decimal VatAmount { get; set; }
        decimal GrossAmount { get; set; }
        byte CurrencyDecimals { get; set; }
        FeeField BasicFeeField { get; set; }
    }

    public interface ITradeFeeEntity : ITradeFee, IAccountEntity
    {
        short FeeId { get; set; }
    }
}
