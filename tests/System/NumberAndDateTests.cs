/*
 * Tests date, money, number-to-words and small number and boolean helpers. Results that depend on
 * formatting or week rules run through InCulture, which sets the current culture for a single
 * call. It restores the previous culture in a finally block, so a failing call can't leave its
 * culture behind for later tests.
 */
using System.Globalization;
using Xunit;

namespace Tests.System;

public class NumberAndDateTests
{
    /// <summary>
    /// The empty name gives the invariant culture.
    /// </summary>
    private static T InCulture<T>(string name, Func<T> action)
    {
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo(name);
        try { return action(); }
        finally { CultureInfo.CurrentCulture = previous; }
    }

    [Fact]
    public void S10_DatesForDisplayAndGrouping()
    {
        var today = DateTime.UtcNow;
        // Categories count whole days from today: one day back is Yesterday, five back is Older,
        // one ahead is Tomorrow and three ahead is Newer.
        Assert.Equal(DateType.Today, today.ToDateType());
        Assert.Equal(DateType.Yesterday, today.AddDays(-1).ToDateType());
        Assert.Equal(DateType.Older, today.AddDays(-5).ToDateType());
        Assert.Equal(DateType.Tomorrow, today.AddDays(1).ToDateType());
        Assert.Equal(DateType.Newer, today.AddDays(3).ToDateType());

        var date = new DateTime(2024, 6, 12, 14, 30, 5, 250);
        Assert.Equal(new DateTime(2024, 6, 12), date.TruncateTime());
        Assert.Equal(new DateTime(2024, 6, 12, 14, 30, 0), date.TruncateSeconds());
        // Trailing zeros of the milliseconds are dropped, so 250 ms prints as .25.
        Assert.Equal("2024-06-12 14:30:05.25", InCulture("", () => date.ToUniversalDateTimeString()));
        Assert.Equal("06/12/2024 14:30", InCulture("", () => date.TruncateSeconds().ToShortDateTimeString()));
        // At midnight the short form leaves the time out.
        Assert.Equal("06/12/2024", InCulture("", () => date.Date.ToShortDateTimeString()));
        Assert.Null(((DateTime?)null).ToShortDateTimeString());
        Assert.True(((DateTime?)date).HasTime());
        Assert.False(((DateTime?)date.Date).HasTime());
        Assert.False(((DateTime?)null).HasTime());

        // en-US weeks start on Sunday, so the Wednesday steps back three days, keeping its time of
        // day.
        Assert.Equal(24, InCulture("en-US", () => date.GetWeekId()));
        Assert.Equal(new DateTime(2024, 6, 9, 14, 30, 5, 250), InCulture("en-US", () => date.GetFirstDayOfWeek()));
        // The week's first day may lie in the year before: 3 January 2024 gives 31 December 2023.
        Assert.Equal(new DateTime(2023, 12, 31), InCulture("en-US", () => new DateTime(2024, 1, 3).GetFirstDayOfWeek()));
    }

    [Fact]
    public void S11_MoneyAndVat()
    {
        // 100 × 1.24 = 124. Removing divides, 124 / 1.24 = 100, and changing does both, 124 / 1.24
        // × 1.13 = 113.
        Assert.Equal(124m, 100m.AddTax(0.24m, 2));
        Assert.Equal(100m, 124m.RemoveTax(0.24m, 2));
        Assert.Equal(113m, 124m.ChangeTax(0.24m, 0.13m, 2));
        // With equal old and new rates the amount comes back unchanged, with no rounding to 2
        // places.
        Assert.Equal(124.004m, 124.004m.ChangeTax(0.24m, 0.24m, 2));
        Assert.Equal(100m, 100m.AddTaxIf(false, 0.24m, 2));
        Assert.Equal(124m, 100m.AddTaxIf(true, 0.24m, 2));
        Assert.Equal(124m, 124m.RemoveTaxIf(false, 0.24m, 2));
        Assert.Equal(113m, 124m.ChangeTaxIf(true, 0.24m, 0.13m, 2));
        // The flag says whether the amount already holds tax: false adds 13% to 100, while true
        // turns 113 at 13% into 124 at 24%.
        Assert.Equal(113m, 100m.AddOrChangeTax(false, 0.24m, 0.13m, 2));
        Assert.Equal(124m, 113m.AddOrChangeTax(true, 0.13m, 0.24m, 2));
        // Midpoints round away from zero here: 1.005 becomes 1.01 and 2.345 becomes 2.35.
        Assert.Equal(1.01m, InCulture("en-US", () => 1.005m.RoundCurrency()));
        Assert.Equal(2.35m, 2.345m.Round(2));
        Assert.Equal("1.5", 1.500m.Normalize().ToString(CultureInfo.InvariantCulture));
        Assert.True(1.5m.HasDecimals());
        Assert.False(2.0m.HasDecimals());
        // 0.125 × 100 = 12.5, shown with one decimal or rounded up to 13 with none.
        Assert.Equal("12.5%", InCulture("", () => 0.125m.ToPercentage(1)));
        Assert.Equal("13%", InCulture("", () => 0.125m.ToPercentage(0)));
    }

    [Fact]
    public void S12_AmountsInWords()
    {
        // Cents come from the value, not its scale, so 12.5, 12.50 and 12.5000 all read Fifty
        // cents. Zero cents are left out unless the last argument is true.
        Assert.Equal("Twelve euros and Fifty cents", 12.50m.ToWords("euros", "cents", false));
        Assert.Equal("Twelve euros and Five cents", 12.05m.ToWords("euros", "cents", false));
        Assert.Equal("Twelve euros and Fifty cents", 12.5m.ToWords("euros", "cents", false));
        Assert.Equal("Twelve euros and Fifty cents", 12.5000m.ToWords("euros", "cents", false));
        Assert.Equal("Seven euros", 7m.ToWords("euros", "cents", false));
        Assert.Equal("Seven euros and Zero cents", 7m.ToWords("euros", "cents", true));
        // The long form may carry surrounding spaces, hence Trim; zero gives exactly "Zero".
        Assert.Equal("One Million", 1000000L.ToWords().Trim());
        Assert.Equal("One Million Two Thousand Three", 1002003L.ToWords().Trim());
        Assert.Equal("Nineteen", 19L.ToWords().Trim());
        Assert.Equal("Forty", 40L.ToWords().Trim());
        Assert.Equal("One Hundred Fifteen", 115L.ToWords().Trim());
        Assert.Equal("Zero", 0L.ToWords());
        Assert.Equal("Minus One Thousand Two", (-1002L).ToWords().Trim());
        Assert.Equal("Minus Zero euros and Fifty cents", (-0.5m).ToWords("euros", "cents", false));
    }

    [Fact]
    public void S13_SmallNumberAndBooleanHelpers()
    {
        Assert.Equal(5, 3.Add(2));
        Assert.Equal((short)5, ((short)3).Add(2));
        Assert.Equal(1, 7.Mod(3));
        // Div rounds down, not toward zero, so -7 / 2 gives -4.
        Assert.Equal(-4, (-7).Div(2));
        Assert.Equal(3L, 7L.Div(2L));
        Assert.Equal((short)3, ((short)7).Div((short)2));
        Assert.Equal(12, 3.Times(4));
        Assert.Equal(10, 15.Limit(0, 10));
        Assert.Equal(0, (-1).Limit(0, 10));
        Assert.Equal(5, 5.Limit(0, 10));
        // Round on double sends halves to the even neighbour: 2.5 becomes 2 and 3.5 becomes 4.
        Assert.Equal(2, 2.5d.Round());
        Assert.Equal(4, 3.5d.Round());
        Assert.Equal("a", true.Then("a", "b"));
        // Without a false value, false.Then gives the type's default, 0.
        Assert.Equal(0, false.Then(5));
        Assert.Equal("y", false.Then(() => (object)"x", () => "y"));
        Assert.False(true.And(false));
        Assert.True(false.Or(true));
    }

    [Fact]
    public void S17_CultureNamesAndLazyValues()
    {
        // The full name adds the native name after " / " when it differs from the English one,
        // then the culture code in brackets.
        Assert.Equal("English (United States) (en-US)", CultureInfo.GetCultureInfo("en-US").GetFullName());
        var greek = CultureInfo.GetCultureInfo("el-GR").GetFullName();
        Assert.Contains(" / Ελληνικά", greek);
        Assert.EndsWith("(el-GR)", greek);

        var calls = 0;
        // The factory runs only on the first Value read, and the second read returns the stored 1.
        var lazy = Lazy.Create(() => ++calls);
        Assert.False(lazy.IsValueCreated);
        Assert.Equal(1, lazy.Value);
        Assert.Equal(1, lazy.Value);
    }
}
