/*
 * Price of one product under one billing cycle; CurrentPrice is required while OriginalPrice may
 * be null.
 */
namespace ixtaTra.Core.Models;

public class ProductBillingCycle : IAccountEntity
{
    // Keys

    public int AccountId { get; set; }

    public long ProductId { get; set; }

    public short BillingCycleId { get; set; }

    public virtual BillingCycle BillingCycle { get; set; }

    #region Prices

    public decimal? OriginalPrice { get; set; }

    public decimal CurrentPrice { get; set; }

    #endregion
}
