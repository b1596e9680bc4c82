/*
 * Lists the file formats an import accepts. Values start at 1, so zero names no format.
 */
namespace ixtaTra.Core.Models
{
    public enum ImportFormat : byte
    {
        CSV = 1,
        XLS = 2,
        XLSX = 3,
        XML = 4,
        JSON = 5,
        SQL = 6,
    }
}
