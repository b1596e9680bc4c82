using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    /// <summary>
    /// Rounding Rule
    /// For Greece, according to https://el.wikipedia.org/wiki/%CE%95%CE%BB%CE%BB%CE%B7%CE%BD%CE%B9%CE%BA%CF%8C_%CE%BD%CE%BF%CE%BC%CE%B9%CF%83%CE%BC%CE%B1
    /// Our currency rounds to 5 decimal places at almost every step in calculation, as a standard practice. Penny (0.01 ) rounding is used to
    /// round the final sum, which is sufficient enough for retail customers' dealings, as such sums are few in number. Other attested denominations
    /// are 5 cents, 10 cents, 20 cents and the fairly recently introduced 50 cents.
    /// </summary>
    public enum RoundingPolicy : short
    {
        [Description("1")]
        NearestUnit = 1,
        [Description("0.50")]
        Nearest50c = 2,
        [Description("0.25")]
        Nearest25c = 4,
        [Description("0.20")]
        Nearest20c = 5,
        [Description("0.10")]
        Nearest10c = 10,
        [Description("0.05")]
        Nearest5c = 20,
        [Description("0.01")]
        Nearest1c = 100
    }
}
