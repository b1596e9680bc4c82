/*
 * Describes one file within an import operation: its source format and stored data file, plus its
 * source and target settings, field mappings, filters and processed entries. The culture and both
 * target types are derived on each read rather than stored. CultureCode comes from the source
 * settings, and the types come by reflection from the TargetModel type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ixtaTra.Core.Models
{
    public class ImportOperationFile : IAccountEntity
    {
        public int AccountId { get; set; }
        public long OperationId { get; set; }
        public short FileId { get; set; }
        public ImportFormat SourceFormat { get; set; }

        public string CultureCode
        {
            // Value of the first source setting named exactly "Culture", or null when there is
            // none.
            get => SourceSettings.FirstOrDefault(e => e.Name == "Culture")?.Value;
        }

        public string TargetModel { get; set; }

        public Type TargetModelType
        {
            // Type.GetType returns null for a name it cannot resolve, so both an unknown name and
            // an empty one yield null.
            get => TargetModel.HasValue() ? Type.GetType(TargetModel) : null;
        }

        public Type TargetSettingsType
        {
            get {
                if (TargetModelType is null)
                    return null;

                // Reads a public static SettingsType property, which may also be declared on a
                // base type. If the model type has no such property, GetProperty returns null and
                // this getter throws.
                return (Type)TargetModelType
                    .GetProperty("SettingsType", BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                    .GetValue(null);
            }
        }

        public Guid DataFileId { get; set; }
        public virtual ImportDataFile DataFile { get; set; }

        public virtual ICollection<ImportOperationSourceSetting> SourceSettings { get; set; } = new List<ImportOperationSourceSetting>();
        public virtual ICollection<ImportOperationTargetSetting> TargetSettings { get; set; } = new List<ImportOperationTargetSetting>();
        public virtual ICollection<ImportOperationField> Fields { get; set; } = new List<ImportOperationField>();
        public virtual ICollection<ImportOperationFilter> Filters { get; set; } = new List<ImportOperationFilter>();
        public virtual ICollection<ImportOperationEntry> Entries { get; set; } = new List<ImportOperationEntry>();
    }
}
