/*
 * A contact's bank account, identified by BankAccountId, with bank, BIC, IBAN, holder and
 * comments.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class ContactBankAccount : IBankAccount, IAccountEntity
	{
		public int AccountId { get; set; }
		public long ContactId { get; set; }
		public short BankAccountId { get; set; }
		public string BankName { get; set; }
		public string BIC { get; set; }
		public string IBAN { get; set; }
		public string HolderName { get; set; }
		public string Comments { get; set; }
	}
}
