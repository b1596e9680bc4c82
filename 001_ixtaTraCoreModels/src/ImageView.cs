/*
 * Holds an image's bytes with its id, format and content type.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class ImageView
    {
        public Guid Id { get; set; }
        public string Name
        {
            // Computed on each read from Id and Format, never stored.
            get => Id.ToString() + "." + Format;
        }
        public string Format { get; set; }
        public byte[] Data { get; set; }
        public string ContentType { get; set; }
    }
}
