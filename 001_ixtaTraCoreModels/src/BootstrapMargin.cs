/*
 * Margin steps from -5 to 5, with the Bootstrap m- class for each in Description.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum BootstrapMargin : short
    {
        /// <summary>
        /// Implicit numbering counts up from -5, so each value equals its step: Negative1 is -1,
        /// Default is 0 and Positive3 is 3.
        /// </summary>
        [Description("m-n5")]
        Negative5 = -5,
        [Description("m-n4")]
        Negative4,
        [Description("m-n3")]
        Negative3,
        [Description("m-n2")]
        Negative2,
        [Description("m-n1")]
        Negative1,
        [Description("")]
        Default,
        [Description("m-1")]
        Positive1,
        [Description("m-2")]
        Positive2,
        [Description("m-3")]
        Positive3,
        [Description("m-4")]
        Positive4,
        [Description("m-5")]
        Positive5
    }
}
