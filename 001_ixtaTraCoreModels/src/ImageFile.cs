using System;

namespace ixtaTra.Core.Models
{
    public class ImageFile : AccountEntity<Guid>
    {
        /// <summary>
        /// Content representation type, for example: 'image/article-list'.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// MIME content type of the file, for example: 'image/jpeg'.
        /// </summary>
        public string ContentType { get; set; }

        public int Size { get; set; }

        public string Name { get; private set; }

        public string OriginalName { get; set; }

        /// <summary>
        /// A published file that can be accessed by storefront customers, or a draft for the admin users only.
        /// </summary>
        public FileAccessLevel AccessLevel { get; set; }
    }
}
