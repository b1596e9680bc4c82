/*
 * Site special pages. Each page's Description is its path text, "/" for Home.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum SpecialPageType : byte
    {
        [Description("/")]
        Home = 0,
        [Description("terms")]
        TermsOfUse = 1,
        [Description("privacy")]
        PrivacyPolicy = 2,
    }
}
