/*
 * Checks XML serialization and building XML nodes from XPath, the URI and query-string helpers,
 * and reading streams into bytes with images downsized to a size limit. Png builds an in-memory
 * PNG of a given size for the image tests, and the expected sizes follow from scaling the longer
 * side down to the limit.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using Xunit;

namespace Tests.System;

public class XmlUriImageTests
{
    [Fact]
    public void S14_Xml()
    {
        var xml = new Place { City = "Athens" }.XmlSerializeToString();
        Assert.Contains("<City>Athens</City>", xml);
        Assert.Equal("Athens", xml.XmlDeserializeFromString<Place>().City);

        var doc = new XmlDocument();
        var node = doc.MakeXPath("/root/a/b");
        Assert.Equal("b", node.Name);
        // Asking again for an existing path returns the same node instead of adding a duplicate.
        Assert.Same(node, doc.MakeXPath("/root/a/b"));
        doc.MakeXPath("/root/a/c");
        // The second path reuses the existing a element, so b and c end up as its two children.
        Assert.Equal(2, doc.SelectSingleNode("/root/a").ChildNodes.Count);
        // Child elements are indented by two spaces, empty elements are self-closing, and lines
        // are joined with Environment.NewLine.
        Assert.Equal("<a>" + Environment.NewLine + "  <b />" + Environment.NewLine + "  <c />" + Environment.NewLine + "</a>",
            doc.DocumentElement.ToXmlString());
    }

    [Fact]
    public void S15_Urls()
    {
        // A non-default port is kept, while the path and the query are dropped.
        Assert.Equal("https://shop.example.com:8443", new Uri("https://shop.example.com:8443/x?y=1").GetHttpBaseUrl());
        Assert.Equal("http://shop.example.com", new Uri("http://shop.example.com/x").GetHttpBaseUrl());
        Assert.Equal("shop.example.com", new Uri("https://shop.example.com/").GetHttpHost());
        Assert.False(new Uri("http://shop.example.com:443/").HasHttpPort());
        Assert.False(new Uri("http://shop.example.com:8080/").HasHttpPort());
        // A key that appears more than once gives its values joined by commas, a missing key gives
        // "" when there is a query and null when there is none.
        Assert.Equal("1,3", UriHelper.GetQueryStringParam("/p?a=1&b=2&a=3", "a"));
        Assert.Equal("", UriHelper.GetQueryStringParam("/p?b=2", "a"));
        Assert.Null(UriHelper.GetQueryStringParam("/p", "a"));
        // An existing value is replaced, and a space is written as '+', which the round trip below
        // decodes again.
        Assert.Equal("/p?a=x+y", UriHelper.SetQueryStringParam("/p?a=1", "a", "x y"));
        Assert.Equal("/p?a=1&b=2", UriHelper.SetQueryStringParam("/p?a=1", "b", "2"));
        Assert.Equal("/p?b=2", UriHelper.SetQueryStringParam("/p", "b", "2"));
        Assert.Equal("x y", UriHelper.GetQueryStringParam(UriHelper.SetQueryStringParam("/p", "a", "x y"), "a"));
        Assert.Throws<ArgumentNullException>(() => UriHelper.SetQueryStringParam(null, "b", "2"));
    }

    /// <summary>
    /// Rewinds the stream so callers read the image from its start.
    /// </summary>
    private static MemoryStream Png(int width, int height)
    {
        using var bitmap = new Bitmap(width, height);
        var stream = new MemoryStream();
        bitmap.Save(stream, ImageFormat.Png);
        stream.Position = 0;
        return stream;
    }

    [Fact]
    public void S16_StreamsAndImageDownsizing()
    {
        var bytes = Png(200, 100).GetBytes();
        // Reading begins at the current position, so only the bytes after it are returned.
        Assert.Equal(new byte[] { 2, 3 }, new MemoryStream(new byte[] { 1, 2, 3 }) { Position = 1 }.GetBytes());
        // 200x100 with a limit of 50 scales the longer width to 50, and the height becomes 100 *
        // 50 / 200 = 25, still as a PNG.
        var reduced = new MemoryStream(bytes).ReadAsImageBytes("image/png", 50);
        using (var image = Image.FromStream(new MemoryStream(reduced)))
        {
            Assert.Equal(new Size(50, 25), image.Size);
            Assert.Equal(ImageFormat.Png, image.RawFormat);
        }

        var small = new MemoryStream(bytes).ReadAsImageBytes("image/png", 500);
        using (var image = Image.FromStream(new MemoryStream(small)))
            Assert.Equal(new Size(200, 100), image.Size);

        // SVG content is returned unchanged, because the size limit is not applied to it.
        var svg = global::System.Text.Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\"/>");
        Assert.Equal(svg, new MemoryStream(svg).ReadAsImageBytes("image/svg+xml", 10));
    }

    [Fact]
    public void S16_ReducedSizeKeepsAspectOnTheLongerSide()
    {
        using var tall = new Bitmap(100, 200);
        // The longer side here is the height, so 200 becomes 50 and the width 100 becomes 25,
        // while a limit of 300 leaves both sides as they are.
        Assert.Equal(new Size(25, 50), tall.GetReducedSize(50));
        Assert.Equal(new Size(100, 200), tall.GetReducedSize(300));
        using var reduced = tall.GetReducedSizeBitmap(50);
        Assert.Equal(new Size(25, 50), reduced.Size);
    }
}
