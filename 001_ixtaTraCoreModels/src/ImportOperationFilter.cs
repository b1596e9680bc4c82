/*
 * Ties an ImportDataFilter condition to one file of an import operation, numbered by FilterId.
 */
namespace ixtaTra.Core.Models
{
    public class ImportOperationFilter : ImportDataFilter, IAccountEntity
    {
        public int AccountId { get; set; }
        public long OperationId { get; set; }
        public short FileId { get; set; }
        public short FilterId { get; set; }
    }
}
