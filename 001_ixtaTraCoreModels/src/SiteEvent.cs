/*
 * Models site events: per-site handlers that run a script when a named event fires, trigger
 * records, and payload shapes for the page, visitor, product or cart item involved. Cart and
 * product payloads share a base of site, domain, page and visitor fields. They create their nested
 * objects up front, so callers can fill them without null checks. A small extension formats field
 * values for display by field type.
 */
using System;

using Newtonsoft.Json;


namespace ixtaTra.Core.Models
{
    public static class FieldTypeExtensions
    {
        /// <summary>
        /// Dates are parsed with DateTime.TryParse under the current culture and rendered short;
        /// text that does not parse comes back unchanged. Drop-down fields show their display text
        /// and fall back to the raw value only when text is null, so an empty text string is
        /// returned as empty.
        /// </summary>
        public static string GetFormattedValue(this FieldType fieldType, string value, string text)
        {
            switch (fieldType)
            {
                case FieldType.Date:
                    if (DateTime.TryParse(value, out DateTime dateTimeValue))
                        return dateTimeValue.ToShortDateTimeString();
                    else
                        return value;

                case FieldType.DropDown:
                    return text ?? value;

                default:
                    return value;
            }
        }
    }

    /// <summary>
    /// Each handler holds one script for an event name and action type; DomainId is optional here,
    /// while trigger records always carry a domain.
    /// </summary>
    public class SiteEventHandler : AccountEntity<long>, IUserUpdatedEntity
    {
        public long SiteId { get; set; }

        public virtual Site Site { get; set; }

        public long? DomainId { get; set; }

        public virtual Domain Domain { get; set; }

        public SiteEventName EventName { get; set; }

        public SiteEventActionType ActionType { get; set; }

        public string Script { get; set; }

        public bool IsEnabled { get; set; }

        public long TotalTriggers { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public long? UpdatedByUserId { get; set; }
    }

    public class SiteEventTrigger : IAccountEntity
    {
        public long Id { get; set; }

        public int AccountId { get; set; }

        public long SiteId { get; set; }

        public long DomainId { get; set; }

        public SiteEventName EventName { get; set; }

        public SiteEventActionType ActionType { get; set; }

        /// <summary>
        /// The payload is stored as a plain string, so its shape is not checked here.
        /// </summary>
        public string EventData { get; set; }

        public DateTime Timestamp { get; set; }
    }

    public class SiteEventData
    {
        public string SiteName { get; set; }

        public string DomainName { get; set; }

        public string PageUrl { get; set; }

        public string UserEmail { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string FullName { get; set; }
    }

    /// <summary>
    /// Net, tax and gross are stored separately; nothing here keeps gross equal to net plus tax.
    /// </summary>
    public class EventPrice
    {
        public decimal NetAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal GrossAmount { get; set; }
    }

    public class CartItemEventData : SiteEventData
    {
        public CartItemEventInfo CartItem { get; set; } = new CartItemEventInfo();
    }

    public class CartItemEventInfo : ProductEventInfo
    {
        public decimal Quantity { get; set; }

        public EventPrice UnitPrice { get; set; } = new EventPrice();

        public EventPrice TotalPrice { get; set; } = new EventPrice();

        public DateTime? BookedFor { get; set; }

        public BillingCycle BillingCycle { get; set; }
    }

    public class ProductEventData : SiteEventData
    {
        public ProductEventInfo Product { get; set; } = new ProductEventInfo();
    }

    public class ProductEventInfo
    {
        public string SKU{ get; set; }

        public string ProductUrl { get; set; }

        public string ImageUrl { get; set; }

        public string Category { get; set; }

        public string Manufacturer { get; set; }

        public string PartNumber { get; set; }

        public string Title { get; set; }

        public bool VatIncluded { get; set; }

        /// <summary>
        /// Both prices are nullable, so a product may have no original or current price.
        /// </summary>
        public decimal? OriginalPrice { get; set; }
        public decimal? CurrentPrice { get; set; }

        public string CurrencyCode { get; set; }

        public ProductAvailability Availability { get; set; }
    }
}
