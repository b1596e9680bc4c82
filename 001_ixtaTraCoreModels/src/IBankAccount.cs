/*
 * Bank account details: bank name, BIC, IBAN and holder name.
 */
namespace ixtaTra.Core.Models
{
    public interface IBankAccount
    {
        string BankName { get; set; }

        string BIC { get; set; }

        string IBAN { get; set; }

        string HolderName { get; set; }
    }
}
