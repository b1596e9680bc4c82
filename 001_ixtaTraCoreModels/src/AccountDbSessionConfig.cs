/*
 * Carries per-session account values: the id, the language codes and a VatConfig, all copied once
 * from an Account. UserId is left for the caller to set.
 */
using ixtaTra.Core.Models;

namespace ixtaTra.Core.Models
{
    public class AccountDbSessionConfig
	{
		public AccountDbSessionConfig() { }

		/// <summary>
		/// Requires a non-null account whose Preferences and Billing are set. Later changes to the
		/// account are not reflected here.
		/// </summary>
		public AccountDbSessionConfig(Account account)
		{
			this.AccountId = account.Id;
			this.PrimaryInputLanguageCode = account.Preferences.PrimaryInputLanguageCode;
			this.DisplayLanguageCode = account.Preferences.DisplayLanguageCode;
            this.VatConfig = account.GetVatConfig();
		}

		public int AccountId { get; set; }
		public long? UserId { get; set; }
		public string PrimaryInputLanguageCode { get; set; }
		public string DisplayLanguageCode { get; set; }
		public VatConfig VatConfig { get; set; }
	}
}
