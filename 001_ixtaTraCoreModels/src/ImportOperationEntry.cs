/*
 * One processed record of an import operation, keyed by account, operation, file and entry ids,
 * with its values, errors and warnings as strings.
 */
namespace ixtaTra.Core.Models
{
    public class ImportOperationEntry : IAccountEntity
    {
        public int AccountId { get; set; }
        public long OperationId { get; set; }
        public short FileId { get; set; }
        public int EntryId { get; set; }
        public string Values { get; set; }
        public string Errors { get; set; }
        public string Warnings { get; set; }
        public bool Success { get; set; }
    }
}
