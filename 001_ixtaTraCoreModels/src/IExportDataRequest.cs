/*
 * Describes an export job: account, file format, data source, sort order and culture, plus
 * read-only column and filter lists.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface IExportDataRequest
    {
        int AccountId { get; set; }

        ExportFormat FileFormat { get; set; }

        string DataSource { get; set; }

        string SortExpression { get; set; }

        string Culture { get; set; }

        IEnumerable<ExportDataField> Fields { get; }

        IEnumerable<ExportDataFilter> Filters { get; }
    }
}
