/*
 * A contact's full, billing and person names, keyed by account and contact.
 */
namespace ixtaTra.Core.Models
{
    public class ContactCompositeName
	{
		public int AccountId { get; set; }
		public long ContactId { get; set; }
		public string FullName { get; set; }
		public string BillingName { get; set; }
		public string PersonName { get; set; }
	}
}
