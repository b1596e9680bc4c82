/*
 * An account's import session holding its entries, with who last updated it and when. Each entry
 * carries its values, errors and warnings as strings, plus a success flag.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ImportSession : AccountEntity<Guid>, IUserUpdatedEntity
    {
        public ImportSession()
        {
            this.Entries = new List<ImportSessionEntry>();
        }

        /// <summary>
        /// Presizes the entry list for an expected count; capacity only reserves space and adds no
        /// entries.
        /// </summary>
        public ImportSession(int capacity)
        {
            this.Entries = new List<ImportSessionEntry>(capacity);
        }

        public virtual ICollection<ImportSessionEntry> Entries { get; set; }

        public DateTime? UpdatedOn { get; set; }
        public long? UpdatedByUserId { get; set; }
    }

    public class ImportSessionEntry : IAccountEntity
    {
        public int AccountId { get; set; }

        public Guid SessionId { get; set; }
        public int EntryId { get; set; }
        public string Values { get; set; }
        public string Errors { get; set; }
        public string Warnings { get; set; }
        public bool Success { get; set; }
    }
}
