/*
 * Links a site to a currency it uses, keeping both the numeric currency id and its code.
 */
namespace ixtaTra.Core.Models
{
    public class SiteCurrency
    {
        public int AccountId { get; set; }

        public long SiteId { get; set; }

        public short CurrencyId { get; set; }

        public string CurrencyCode { get; set; }

        public virtual Currency Currency { get; set; }
    }
}
