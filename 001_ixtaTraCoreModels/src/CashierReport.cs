/*
 * An amount and comments recorded for a cashier on a date, optionally linked to an employee.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class CashierReport : AccountEntity<long>
	{
		public DateTime Date { get; set; }
		public long CashierId { get; set; }
		public virtual Cashier Cashier { get; set; }
		public long? EmployeeId { get; set; }
		public virtual Employee Employee { get; set; }
		public decimal Amount { get; set; }
		public string Comments { get; set; }
	}
}
