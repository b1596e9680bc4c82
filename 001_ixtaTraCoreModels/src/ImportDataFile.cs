/*
 * Stores an uploaded import file's raw bytes together with its format.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class ImportDataFile : AccountEntity<Guid>
    {
        public byte[] Data { get; set; }
        public ImportFormat Format { get; set; }
    }
}
