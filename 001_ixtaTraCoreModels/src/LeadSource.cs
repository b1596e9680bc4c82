/*
 * Lists where a sales lead came from, each with a readable Description for display.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum LeadSource : byte
    {
        [Description("Source not specified or not tracked.")]
        Unknown = 0,

        [Description("Lead originated from TV advertising.")]
        TV = 1,

        [Description("Lead originated from radio advertising.")]
        Radio = 2,

        /// <summary>
        /// Paid ads on any online platform share this single value.
        /// </summary>
        [Description("Paid online advertising: Google Ads, Facebook Ads, Instagram Ads, YouTube Ads, etc.")]
        OnlineAds = 3,

        [Description("Organic search: SEO, non-paid search results.")]
        OrganicSearch = 4,

        /// <summary>
        /// Covers visits that came straight to the site, kept apart from organic search and paid
        /// online ads.
        /// </summary>
        [Description("Direct visit to the website (typed URL, partner link, QR code, bookmark).")]
        Website = 5,

        [Description("Printed material: magazines, flyers, brochures, posters, newspapers.")]
        PrintMedia = 6,

        [Description("Events such as expos, fairs, trade shows, and conferences.")]
        Event = 7,

        [Description("Referral from an existing customer, partner, or contact.")]
        Referral = 8,

        /// <summary>
        /// Calls the customer made and calls the team made are kept as separate sources.
        /// </summary>
        [Description("Customer called in (inbound phone call).")]
        InboundCall = 9,

        [Description("Your team called the customer (outbound phone call).")]
        OutboundCall = 10,

        [Description("Organic social media: Facebook Page, Instagram Profile, YouTube Channel, TikTok, LinkedIn Page.")]
        SocialMedia = 11,

        [Description("Lead came from an email newsletter or marketing campaign.")]
        EmailCampaign = 12,

        [Description("Any other source not covered by the above.")]
        Other = 255
    }
}
