/*
 * Ties an ImportDataField mapping to one file of an import operation, numbered by FieldId.
 */
namespace ixtaTra.Core.Models
{
    public class ImportOperationField : ImportDataField, IAccountEntity
    {
        public int AccountId { get; set; }
        public long OperationId { get; set; }
        public short FileId { get; set; }
        public short FieldId { get; set; }
    }
}
