/*
 * Base for account entities tied to a contact, adding a migration key and last-update details.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Authentication;

namespace ixtaTra.Core.Models
{
    public abstract class ContactEntity : AccountEntity<long>, IImportableEntity, IUserUpdatedEntity
    {
		public virtual Contact Contact { get; set; }
		public string MigrationKey { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public long? UpdatedByUserId { get; set; }
	}
}
