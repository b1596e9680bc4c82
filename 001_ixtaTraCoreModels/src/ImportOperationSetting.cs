/*
 * Name-value string settings stored per operation file. The two empty subclasses keep source-side
 * and target-side settings apart while sharing one shape.
 */
namespace ixtaTra.Core.Models
{
    public abstract class ImportOperationSetting : IAccountEntity
    {
        public int AccountId { get; set; }
        public long OperationId { get; set; }
        public short FileId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ImportOperationSourceSetting : ImportOperationSetting
    {
    }

    public class ImportOperationTargetSetting : ImportOperationSetting
    {
    }
}
