/*
 * Defines service points with location fields, a phone number, a priority and an optional minimum
 * number of booking days. Each service point has per-language name translations.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class ServicePoint : AccountEntity<long>
    {
        public string Name { get; set; }

        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }

        public string RegionCode { get; set; }
        public virtual Region Region { get; set; }

        public string PostalCode { get; set; }

        public string Phone { get; set; }

        public int Priority { get; set; }

        public short? MinBookingDays { get; set; }

        public virtual ICollection<ServicePointTranslation> Translations { get; set; } 
            = new List<ServicePointTranslation>();
    }

    public class ServicePointTranslation : IServicePointTranslation, IAccountEntityTranslation
    {
        public int AccountId { get; set; }

        public long LocationId { get; set; }

        public string LanguageCode { get; set; }

        public string Name { get; set; }

        long IAccountEntityTranslation.ParentId
        {
            // The translation interface's parent id maps to LocationId, so setting it through the
            // interface attaches the translation to its service point.
            get => LocationId;
            set => LocationId = value;
        }
    }
}
