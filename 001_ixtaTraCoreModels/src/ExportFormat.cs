/*
 * Export file formats numbered from 1, CSV through JSON at 6.
 */
namespace ixtaTra.Core.Models
{
    public enum ExportFormat : byte
    {
        CSV = 1,
        XLSX,
        PDF,
        HTML,
        XML,
        JSON
    }
}
