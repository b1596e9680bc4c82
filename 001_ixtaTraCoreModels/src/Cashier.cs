/*
 * A cash payment method belonging to a store, named by store and position.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class Cashier : PaymentMethodEntity
	{
		public string Position { get; set; }
		public long StoreId { get; set; }
		public virtual Store Store { get; set; }

		protected override PaymentType GetPaymentType() => PaymentType.Cash;

		public override string GetName()
		{
			// Without Store, the name is just the Position. For example, "Main - Till 1" becomes
			// "Till 1".
			if (this.Store != null)
			{
				return this.Store.Name + " - " + Position;
			}
			return Position;
		}

		public virtual ICollection<CashierReport> Reports { get; set; }
	}
}
