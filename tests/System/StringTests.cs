/*
 * Exercises string extension methods through small fixed inputs, one test per area: cutting and
 * formatting text, turning null, blank or default values into something usable, parsing text into
 * typed values and enums, wildcard and key-value matching, and content hashes over strings, byte
 * arrays and streams. Parsing tests pass the invariant culture so that separators and percent
 * signs read the same on every machine.
 */
using System.Globalization;
using System.IO;
using System.Text;
using Xunit;

namespace Tests.System;

/// <summary>
/// Has no member with value zero, so zero is not a named value of this enum.
/// </summary>
public enum Color { Red = 1, Green = 2 }

public class StringTests
{
    /// <summary>
    /// Makes "1,234" and "50%" parse the same way whatever the machine's culture is.
    /// </summary>
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    [Fact]
    public void S1_CutAndFormatStrings()
    {
        Assert.Equal("Hello", "Hello World".Left(5));
        Assert.Equal("key", "key=value".Left('='));
        Assert.Equal("World", "Hello World".Right(5));
        // A count longer than the text gives back the whole text.
        Assert.Equal("Hi", "Hi".Right(5));
        Assert.Equal("value", "key=value".Right('='));
        Assert.Equal("b", "a::b".Right("::"));
        Assert.Equal("/to", "path/to".StartFrom('/'));
        Assert.Equal("Items", "Cart.Items".TrimStart("Cart."));
        Assert.Equal("file", "file.txt".TrimEnd(".txt"));
        Assert.Equal("ababab", "ab".Repeat(3));
        // The string-separator Join drops the whitespace-only entry, while the char-separator Join
        // on the next line keeps the empty entry and gives "a&&b".
        Assert.Equal("a, b", new[] { "a", " ", "b" }.Join(", "));
        Assert.Equal("a&&b", new[] { "a", "", "b" }.Join('&'));
        Assert.Equal("Hello World", "HelloWorld".SplitCamelCase());
        Assert.Equal("Hello", "hello".ToUpperCaseFirst());
        Assert.Equal("hello", "Hello".ToLowerCaseFirst());
        // The two newlines in a row do not produce an empty line.
        Assert.Equal(new[] { "a", "b" }, ("a" + Environment.NewLine + Environment.NewLine + "b").ToLines());
        Assert.Equal("a-1", "{0}-{1}".ToString("a", 1));
        Assert.Equal("Hello...", "Hello World".Limit(5));
    }

    [Fact]
    public void S1_MaxAddsDotsOnlyWhenTextIsCut()
    {
        // Text that already fits is returned with no dots, and null stays null.
        Assert.Equal("Hello", "Hello".Max(5));
        Assert.Equal("Hello...", "Hello World".Max(5));
        Assert.Null(((string)null).Max(5));
    }

    [Fact]
    public void S1_MissingSeparatorKeepsLeftAndGivesNullRight()
    {
        // With no separator, Left keeps the whole text, while Right and StartFrom give null and
        // TrimStart changes nothing.
        Assert.Equal("abc", "abc".Left('='));
        Assert.Null("abc".Right('='));
        Assert.Null("abc".StartFrom("x"));
        Assert.Equal("abc", "abc".TrimStart("x"));
    }

    [Fact]
    public void S2_TidyNullAndEmptyValues()
    {
        Assert.False(" ".HasValue());
        Assert.Equal(string.Empty, ((string)null).GetValueOrEmpty());
        // GetValueOrNull treats only the empty string as missing, while NullIfEmpty also treats
        // whitespace as missing.
        Assert.Null(string.Empty.GetValueOrNull());
        Assert.Equal(" ", " ".GetValueOrNull());
        Assert.Null(" ".NullIfEmpty());
        Assert.Null("n/a".NullIf("n/a"));
        // NullIf takes several values, and a match with any one of them gives null.
        Assert.Null(5.NullIf(0, 5));
        Assert.Equal(3, 3.NullIf(0));
        Assert.Null(0.NullIfDefault());
        Assert.Equal(7, ((int?)null).Default(7));
        Assert.True(3.EqualTo(1, 2, 3));
        Assert.False(3.EqualTo(1));
        Assert.Equal(-1, ((string)null).CheckNull(s => s.Length, -1));
        Assert.Equal(2, "ab".CheckNull(s => s.Length, -1));
        Assert.True(((object)null).IsNull());
        Assert.False("x".IsNull());
    }

    [Fact]
    public void S3_ParseTextIntoTypedValues()
    {
        // The percent sign divides by 100, so "50%" becomes 0.5, and surrounding spaces are
        // ignored.
        Assert.Equal(0.5m, "50%".Parse<decimal>(Invariant));
        Assert.Equal(0.25d, " 25% ".Parse<double>(Invariant));
        Assert.Equal(1234, "1,234".Parse<int>(Invariant));
        // A failed parse gives null rather than throwing.
        Assert.Null("abc".Parse<int>(Invariant));
        Assert.Equal(new Guid("cf7314ce-c680-fdb3-a8e3-dfc006adc315"), "cf7314ce-c680-fdb3-a8e3-dfc006adc315".Parse<Guid>(Invariant));
        Assert.Equal((short)12, "12".ToInt16());
        Assert.Equal(12, "12".ToInt32());
        Assert.Equal(12L, "12".ToInt64());
        Assert.Null("x".ToInt32());
        Assert.True("true".ToBoolean());
        // Only real boolean text parses, so "yes" gives null.
        Assert.Null("yes".ToBoolean());
    }

    [Fact]
    public void S3_EnumTypesParse()
    {
        Assert.Equal(Color.Red, "Red".Parse<Color>(Invariant));
        Assert.Null("Blue".Parse<Color>(Invariant));
        // A nullable enum type is accepted and converted to the underlying enum value.
        Assert.True("Green".TryParse(typeof(Color?), Invariant, out object converted));
        Assert.Equal(Color.Green, converted);
        Assert.True(EnumHelper.TryParse(typeof(Color), "green", true, out object value));
        Assert.Equal(Color.Green, value);
        // Values come back in declaration order.
        Assert.Equal(new[] { Color.Red, Color.Green }, EnumHelper.GetValues<Color>());
    }

    [Fact]
    public void S3_BlankInputParsesToNothing()
    {
        // Blank text counts as success with a null result for the Type overload, but the generic
        // overload reports failure and leaves the default 0.
        Assert.True("  ".TryParse(typeof(int), Invariant, out object converted));
        Assert.Null(converted);
        Assert.False("  ".TryParse(Invariant, out int number));
        Assert.Equal(0, number);
    }

    [Fact]
    public void S4_MatchText()
    {
        // The current culture is swapped for the search and put back in finally, so a failing
        // assert cannot leak the culture into other tests.
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        try
        {
            // "CAFE" finds "Café Noir", so the match ignores both case and accents.
            Assert.Equal(new[] { "Café Noir" }, new[] { "Café Noir", "Tea" }.Search(x => x, "CAFE"));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
        // A star matches any run of characters and a question mark matches exactly one, and the
        // whole text must match, so "report.pdf.txt" fails.
        Assert.True("report.pdf".Like("*.pdf"));
        Assert.True("a.b".Like("a?b"));
        Assert.False("report.pdf.txt".Like("*.pdf"));
        Assert.Equal(2, "a,b,c".Count(','));
        // The text is split only at the first separator, and the space around the key and the
        // value is trimmed.
        Assert.Equal(new KeyValuePair<string, string>("a", "b = c"), "a = b = c".SplitKeyValue('='));
        Assert.Null("abc".SplitKeyValue('='));
        Assert.True("x: 1".TrySplitKeyValue(':', out var pair));
        Assert.Equal(("x", "1"), (pair.Key, pair.Value));
        Assert.False("x".TrySplitKeyValue(':', out _));
    }

    [Fact]
    public void S5_ContentHashes()
    {
        Assert.Equal(new Guid("cf7314ce-c680-fdb3-a8e3-dfc006adc315"), "abc".ToMd5Hash());
        // Null hashes to Guid.Empty instead of throwing.
        Assert.Equal(Guid.Empty, ((string)null).ToMd5Hash());
        var bytes = new byte[] { 1, 2, 3 };
        var expected = new Guid("73df8952-f57d-2673-fcdd-22597afb1fac");
        Assert.Equal(expected, bytes.ToMd5Hash());
        // A stream gives the same hash as the bytes it holds.
        Assert.Equal(expected, new MemoryStream(bytes).ToMd5Hash());
        Assert.Equal("YQBiAA==", "ab".ToBase64());
        // Equal content gives an equal hash even across separate arrays.
        Assert.Equal(bytes.ToInt64Hash(), new byte[] { 1, 2, 3 }.ToInt64Hash());
        Assert.NotEqual(bytes.ToInt64Hash(), Encoding.UTF8.GetBytes("other").ToInt64Hash());
    }
}
