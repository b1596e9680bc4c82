/*
 * Base for stored file blobs whose Id comes from ToMd5Hash over the content bytes and whose Name
 * joins that Id with the given extension, from which Type and ContentType are derived.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Text;

namespace ixtaTra.Core.Models
{
    public abstract class DbFile
    {
        #region Constructors

        public DbFile()
        {                        
        }

        public DbFile(Stream stream, string type) : this()
        {
            Data = stream.GetBytes();
            Id = Data.ToMd5Hash();
            // Leading dots are trimmed and the case is lowered, so type ".PNG" yields "<Id>.png";
            // type must not be null.
            Name = Id + "." + type.TrimStart('.').ToLower();
        }

        public DbFile(byte[] data, string type) : this()
        {
            Data = data;
            Id = Data.ToMd5Hash();
            Name = Id + "." + type.TrimStart('.').ToLower();
        }

        #endregion

        #region Properties

        public DateTimeOffset CreatedOn { get; private set; } = DateTimeOffset.UtcNow;

        public DateTimeOffset ModifiedOn { get; private set; } = DateTimeOffset.UtcNow;

        public Guid Id { get; set; }

        public byte[] Data { get; set; }

        public string Name { get; set; }

        public string Type { get { return Path.GetExtension(Name).TrimStart('.'); } protected set { } }

        public long Size { get { return Data?.Length ?? 0; } protected set { } }

        /// <summary>
        /// Looks up the dotted extension and falls back to application/octet-stream when the lookup
        /// yields null.
        /// </summary>
        public string ContentType { get { return FileHelper.ContentTypes.Get(Path.GetExtension(Name)) ?? "application/octet-stream"; } }

        #endregion

    }

}
