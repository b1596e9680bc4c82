/*
 * An image URL with its pixel width and height.
 */
namespace ixtaTra.Core.Models
{
    public class Base64ImageInfo
    {
        public string Url { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
