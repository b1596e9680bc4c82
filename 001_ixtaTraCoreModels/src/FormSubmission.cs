/*
 * One submitted site form, identified by form Guid and title, with the action taken and its raw
 * JSON data.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class FormSubmission : AccountEntity<long>
    {

        public long SiteId { get; set; }

        public Guid FormGuid { get; set; }

        public string FormTitle { get; set; }

        public FormAction Action { get; set; }

        public string JsonData { get; set; }
    }
}
