/*
 * An account's current product count and disk-space usage, keyed by AccountId.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class AccountTotals
	{
		public int AccountId { get; set; }
		public long TotalProducts { get; set; }
		public long TotalDiskSpace { get; set; }
	}
}
