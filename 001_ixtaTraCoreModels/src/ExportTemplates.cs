/*
 * Stores a reusable, named export request per account with its fields, filters and name/value
 * settings. It exposes the field and filter rows through IExportDataRequest, so a template can be
 * passed wherever a request is taken.
 */
using System;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ExportTemplate : AccountEntity<long>, IExportDataRequest
    {
        public ExportTemplate()
        {
        }

        public string Name { get; set; }

        public ExportFormat FileFormat { get; set; }

        public string DataSource { get; set; }

        public string SortExpression { get; set; }

        public string Culture { get; set; }

        /// <summary>
        /// Each new template gets a random PublicKey at construction.
        /// </summary>
        public Guid PublicKey { get; set; } = Guid.NewGuid();

        public bool IsPublic { get; set; }

        /// <summary>
        /// These explicit members return the template rows typed as their base classes, which works
        /// because IEnumerable&lt;T&gt; is covariant.
        /// </summary>
        IEnumerable<ExportDataField> IExportDataRequest.Fields => this.Fields;

        IEnumerable<ExportDataFilter> IExportDataRequest.Filters => this.Filters;

        public virtual ICollection<ExportTemplateField> Fields { get; protected set; } = new List<ExportTemplateField>();

        public virtual ICollection<ExportTemplateFilter> Filters { get; protected set; } = new List<ExportTemplateFilter>();

        public virtual ICollection<ExportTemplateSetting> Settings { get; protected set; } = new List<ExportTemplateSetting>();
    }

    public class ExportTemplateField : ExportDataField, IAccountEntity
    {
        public int AccountId { get; set; }

        /// <summary>
        /// TemplateId links the row to its template, and FieldId numbers it within that template.
        /// </summary>
        public long TemplateId { get; set; }

        public short FieldId { get; set; }
    }

    public class ExportTemplateFilter : ExportDataFilter, IAccountEntity
    {
        public int AccountId { get; set; }

        public long TemplateId { get; set; }

        public short FilterId { get; set; }
    }

    public class ExportTemplateSetting : IAccountEntity
    {
        public int AccountId { get; set; }

        public long TemplateId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
