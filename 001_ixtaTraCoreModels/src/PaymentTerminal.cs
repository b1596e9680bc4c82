/*
 * A card payment terminal built on PaymentMethodEntity, optionally tied to a store, that reports
 * PaymentType.CreditCard.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models;

public class PaymentTerminal : PaymentMethodEntity
{
    public string Name { get; set; }

    public string Description { get; set; }

    public long? StoreId { get; set; }
    public virtual Store Store { get; set; }

    public bool IsEnabled { get; set; }

    protected override PaymentType GetPaymentType() => PaymentType.CreditCard;

    /// <summary>
    /// With Store named "Main" and Name "Till 1" this gives "Main - Till 1"; with Store null it
    /// gives Name alone.
    /// </summary>
    public override string GetName() => Store != null ? $"{Store.Name} - {Name}" : Name;
}
