/*
 * An amount moved through a cashier with a reason, keeping both a Timestamp and a separate Date.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class CashMovement : AccountEntity<long>
	{
		public long CashierId { get; set; }
		public virtual Cashier Cashier { get; set; }
		public DateTime Timestamp { get; set; }
		public DateTime Date { get; set; }
		public decimal Amount { get; set; }
		public string Reason { get; set; }
	}
}
