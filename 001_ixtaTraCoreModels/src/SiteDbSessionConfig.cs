/*
 * Adds site, domain and session ids to the account session config.
 */
using System;
using ixtaTra.Core.Models;

namespace ixtaTra.Core.Models
{
    public class SiteDbSessionConfig : AccountDbSessionConfig
	{
		public long SiteId { get; set; }
		public long DomainId { get; set; }
		public Guid SessionId { get; set; }
	}

}
