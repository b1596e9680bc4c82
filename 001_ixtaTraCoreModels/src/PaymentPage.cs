/*
 * One page step of a payment process, holding its URL, token, action, return URL and redirect and
 * return times. Next searches the owning process's Pages for the smallest PageId above this one.
 * Process and its Pages must be loaded for Next to work. Next returns null on the last page.
 */
using System;
using System.Linq;

namespace ixtaTra.Core.Models;

public class PaymentPage : IAccountEntity
{
    public int AccountId { get; set; }

    public long ProcessId { get; set; }
    public virtual PaymentProcess Process { get; set; }

    public short PageId { get; set; }

    public string Url { get; set; }

    public string Token { get; set; }

    public PaymentPageAction Action { get; set; }

    public DateTime? RedirectedOn { get; set; }

    public DateTime? ReturnedOn { get; set; }

    public string ReturnUrl { get; set; }

    /// <summary>
    /// Get the next page or null
    /// </summary>    
    public PaymentPage Next() => Process.Pages.Where(p => p.PageId > PageId).OrderBy(p => p.PageId).FirstOrDefault();
}
