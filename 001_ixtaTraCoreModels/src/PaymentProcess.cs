/*
 * One payment attempt for a sale through a provider, with completion and cancellation times, error
 * and info messages, and the pages that PaymentPage.Next steps through by PageId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models;

public class PaymentProcess : AccountEntity<long>
{
    public long SaleId { get; set; }
    public virtual Sale Sale { get; set; }

    public long ProviderId { get; set; }
    public virtual PaymentProvider Provider { get; set; }

    public DateTime? CompletedOn { get; set; }

    public DateTime? CancelledOn { get; set; }

    public string ErrorMessage { get; set; }

    public string InfoMessage { get; set; }

    public virtual ICollection<PaymentPage> Pages { get; set; } = new List<PaymentPage>();
}
