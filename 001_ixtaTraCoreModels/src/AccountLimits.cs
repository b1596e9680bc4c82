/*
 * Caps on products and disk space, both defaulting to long.MaxValue.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public class AccountLimits
	{
		/// <summary>
		/// A single shared instance holding those defaults.
		/// </summary>
		public static readonly AccountLimits Default = new AccountLimits();
		public long MaxProducts { get; set; } = long.MaxValue;
		public long MaxDiskSpace { get; set; } = long.MaxValue;
	}
}
