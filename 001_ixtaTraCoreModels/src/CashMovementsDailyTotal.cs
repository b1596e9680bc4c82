/*
 * A total cash amount for one cashier on one date within an account.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class CashMovementsDailyTotal : IAccountEntity
	{
		public int AccountId { get; set; }
		public DateTime Date { get; set; }
		public long CashierId { get; set; }
		public decimal TotalAmount { get; set; }
	}
}
