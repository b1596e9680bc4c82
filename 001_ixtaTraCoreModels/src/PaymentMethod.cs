/*
 * An account-owned payment method record with a name and a payment type.
 */
namespace ixtaTra.Core.Models;

public class PaymentMethod : AccountEntity<long>
{
    public string Name { get; set; }

    public PaymentType PaymentType { get; set; }
}
