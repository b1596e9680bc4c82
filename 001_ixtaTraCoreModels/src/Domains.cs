/*
 * Models an account's domains, where a domain may point at another it redirects to, and SSL
 * certificate requests tracked by status and optional start and completion times.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixtaTra.Core.Models
{
    public class Domain : AccountEntity<long>
    {
        public virtual Account Account { get; set; }

        public string DomainName { get; set; }

        public string CDNRoot { get; set; }
        
        public long? RedirectToDomainId { get; set; }
        public virtual Domain RedirectToDomain { get; set; }
    }

    public static class DomainExtensions
    {
        public static string GetPreferredDomainName(this IEnumerable<Domain> domains)
        {
            // Picks the first domain in sequence order that has no redirect target; returns null
            // if every domain redirects or the sequence is empty.
            return domains.Where(e => !e.RedirectToDomainId.HasValue).FirstOrDefault()?.DomainName;
        }
    }

    public class SSLCertRequest : AccountEntity<long>
    {
        public virtual Account Account { get; set; }

        public string DomainName { get; set; }

        public DateTime? StartedOn { get; set; }

        public DateTime? CompletedOn { get; set; }

        public SSLCertRequestStatus Status { get; set; }
    }
}
