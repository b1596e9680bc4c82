
/*
 * Builds a VatConfig from billing settings, using an empty CountryPostalCode when none resolves.
 */
namespace ixtaTra.Core.Models
{
    public static class AccountExtensions
	{
		public static VatConfig GetVatConfig(this Account account) => new VatConfig() { IsVatExcempt = account.Billing.IsVatExcempt, Location = account.Billing.GetCountryPostalCode() ?? new CountryPostalCode() };
    }
}
