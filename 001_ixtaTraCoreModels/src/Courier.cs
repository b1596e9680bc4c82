/*
 * Models couriers and their shipping prices. A courier owns zones, each zone owns location rows
 * made of a country and a postal code string, and a courier owns services. Each service owns
 * weight classes and price rows, and a price row is found by courier, service, zone and weight
 * class id together. Two weight-class shapes exist, one with decimal bounds and one with long
 * bounds, and a price row links to both through its single WeightClassId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class Courier : AccountEntity<long>
    {
        public long? SupplierId { get; set; }
        public virtual Supplier Supplier { get; set; }
        public string Title { get; set; }
        public Guid? LogoId { get; set; }
        public virtual ImageFile Logo { get; set; }
        public string MigrationKey { get; set; }
        public string TrackingUrl { get; set; }
        public bool IsEnabled { get; set; }

        public virtual ICollection<CourierZone> Zones { get; set; } = new List<CourierZone>();
        public virtual ICollection<CourierService> Services { get; set; } = new List<CourierService>();
    }

    /// <summary>
    /// A zone is identified within its courier by ZoneId; its location rows repeat both CourierId
    /// and ZoneId to point back to it.
    /// </summary>
    public class CourierZone : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CourierId { get; set; }
        public virtual Courier Courier { get; set; }
        public long ZoneId { get; set; }
        public string Name { get; set; }
        public short Priority { get; set; }

        public virtual ICollection<CourierZoneLocation> Locations { get; set; } = new List<CourierZoneLocation>();
    }

    public class CourierZoneLocation : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CourierId { get; set; }
        public long ZoneId { get; set; }
        /// <summary>
        /// LocationId is a short counter within one zone, and PostalCodes holds the row's postal
        /// codes as a single string.
        /// </summary>
        public short LocationId { get; set; }
        public string CountryCode { get; set; }
        public virtual Country Country { get; set; }
        public string PostalCodes { get; set; }
    }

    /// <summary>
    /// Unlike zones and weight classes, a service derives from AccountEntity&lt;long&gt; rather
    /// than implementing IAccountEntity directly, and it refers to its courier through CourierId.
    /// </summary>
    public class CourierService : AccountEntity<long>
    {
        public string Name { get; set; }
        public Guid? LogoId { get; set; }
        public virtual ImageFile Logo { get; set; }
        public long CourierId { get; set; }
        public virtual Courier Courier { get; set; }
        public WeightUnit WeightUnit { get; set; }
        public long VatRateId { get; set; }
        public virtual VatRate VatRate { get; set; }
        public bool VatIncluded { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public long? UpdatedByUserId { get; set; }

        public virtual ICollection<CourierServiceWeightClass> WeightClasses { get; set; } = new List<CourierServiceWeightClass>();
        public virtual ICollection<CourierServicePrice> Prices { get; set; } = new List<CourierServicePrice>();
    }

    public class CourierServiceWeightClass : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CourierServiceId { get; set; }
        public short WeightClassId { get; set; }
        public decimal MinWeight { get; set; }
        public decimal MaxWeight { get; set; }

        public virtual ICollection<CourierServicePrice> Prices { get; set; } = new List<CourierServicePrice>();
    }

    /// <summary>
    /// Same shape as CourierServiceWeightClass, but MinWeight and MaxWeight are whole numbers
    /// (long) instead of decimals.
    /// </summary>
    public class CourierServiceAbsoluteWeightClass : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CourierServiceId { get; set; }
        public short WeightClassId { get; set; }
        public long MinWeight { get; set; }
        public long MaxWeight { get; set; }

        public virtual ICollection<CourierServicePrice> Prices { get; set; } = new List<CourierServicePrice>();
    }

    /// <summary>
    /// A row is matched by courier, service, zone and weight class together; the one WeightClassId
    /// field is the only weight-class key that the WeightClass and AbsoluteWeightClass navigations
    /// have in common.
    /// </summary>
    public class CourierServicePrice : IAccountEntity
    {
        public int AccountId { get; set; }
        public long CourierId { get; set; }
        public long CourierServiceId { get; set; }
        public virtual CourierService CourierService { get; set; }
        public long ZoneId { get; set; }
        public short WeightClassId { get; set; }
        public virtual CourierServiceWeightClass WeightClass { get; set; }
        public virtual CourierServiceAbsoluteWeightClass AbsoluteWeightClass { get; set; }
        public decimal Price { get; set; }
    }
}
