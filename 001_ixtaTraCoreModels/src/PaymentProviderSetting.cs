/*
 * One named string setting of a payment provider, keyed by account and provider id.
 */
namespace ixtaTra.Core.Models;

public class PaymentProviderSetting : IAccountEntity
{
    public PaymentProviderSetting()
    {
    }

    /// <summary>
    /// Sets only the name and value; AccountId and ProviderId stay 0 until they are assigned.
    /// </summary>
    public PaymentProviderSetting(string name, string value)
    {
        Name = name;
        Value = value;
    }

    public int AccountId { get; set; }

    public long ProviderId { get; set; }

    public string Name { get; set; }

    public string Value { get; set; }
}
