/*
 * One visitor session on a site: session id, optional cart, detected country and currency, raw IP
 * address bytes, user agent and creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.ConstrainedExecution;

namespace ixtaTra.Core.Models
{
    public class BrowserSession : IAccountEntity
    {
        public int AccountId { get; set; }
        public Guid SessionId { get; set; }
        public long SiteId { get; set; }
        public long? CartId { get; set; }
        public virtual Cart Cart { get; set; }
        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }
        public string CurrencyCode { get; set; }
        public virtual Currency Currency { get; set; }
        public byte[] IpAddress { get; set; }
        public string UserAgent { get; set; }
        /// <summary>
        /// Stamped in UTC at construction.
        /// </summary>
        public DateTime CreatedOn { get; set; } = DateTime.UtcNow;
    }
}
