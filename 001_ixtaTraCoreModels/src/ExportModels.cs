/*
 * Describes a data export by format, data source, sort, culture and lists of field and filter
 * definitions, which the template field and filter rows reuse by inheritance.
 */
using System.Collections;
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ExportDataRequest : IExportDataRequest
    {
        public int AccountId { get; set; }

        public ExportFormat FileFormat { get; set; }

        public string DataSource { get; set; }

        public string SortExpression { get; set; }

        public string Culture { get; set; }

        /// <summary>
        /// Fields and Filters may be null, since nothing here initializes them.
        /// </summary>
        public IEnumerable<ExportDataField> Fields { get; set; }

        public IEnumerable<ExportDataFilter> Filters { get; set; }

    }

    public class ExportDataField
    {
        /// <summary>
        /// Fields and filters start enabled, so a new definition takes part unless it is turned
        /// off.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        public ExportFieldKind FieldKind { get; set; }
        
        public string Title { get; set; }
        public string Expression { get; set; }
        public string Format { get; set; }
        public TotalMethod? TotalMethod { get; set; }
    }

    public class ExportDataFilter
    {
        public bool IsEnabled { get; set; } = true;

        public string Property { get; set; }
       
        public ComparisonOperator Operator { get; set; }
        public string Value { get; set; }
    }

}
