/*
 * A contact's phone numbers held as one Numbers string.
 */
namespace ixtaTra.Core.Models
{
    public class ContactPhonesGroup : IAccountEntity
	{
		public int AccountId { get; set; }
		public long ContactId { get; set; }
		public string Numbers { get; set; }
	}
}
