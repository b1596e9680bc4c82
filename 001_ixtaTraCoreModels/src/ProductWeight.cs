/*
 * Holds a product weight value with its unit, grams by default, and formats it as text. The * and
 * / operators scale the value by a quantity and return new instances that keep the unit.
 * ProductExtensions adds an absolute value scaled by the unit's enum value, plus helpers that
 * classify product types as bookings and combine them into BookingType flags.
 */
using System;

using Newtonsoft.Json;

using ixtaTra.Core;

namespace ixtaTra.Core.Models
{
        public class ProductWeight
        {
                /// <summary>
                /// Weight
                /// </summary>
                public decimal? Value { get; set; }

                public WeightUnit Unit { get; set; } = WeightUnit.Grams;

                /// <summary>
                /// Null and 0 both count as no weight, but ToString checks only for null, so a
                /// value of 0 still prints.
                /// </summary>
                public bool HasValue() => (Value ?? 0) != 0;

                public override string ToString()
                {
                        if (Value == null)
                        {
                                return null;
                        }

                        // "0.###" keeps at most three decimals and uses the current culture's
                        // separator: 1.23456 with a space and the unit description prints as
                        // "1.235 " followed by the description.
                        return Value.Value.ToString("0.###") + " " + Unit.GetDescription();
                }

                /// <summary>
                /// weight must not be null. A null Value stays null and the unit is kept, so 250
                /// grams times 4 gives 1000 grams with no unit change.
                /// </summary>
                public static ProductWeight operator *(ProductWeight weight, decimal quantity)
                {
                        return new ProductWeight { Value = weight.Value == null ? null : (weight.Value.Value * quantity), Unit = weight.Unit };
                }

                public static ProductWeight operator /(ProductWeight weight, decimal quantity)
                {
                        // Checked before Value is read, so dividing an empty weight by 0 still
                        // throws.
                        if (quantity == 0)
                        {
                                throw new DivideByZeroException();
                        }

                        return new ProductWeight { Value = weight.Value == null ? null : (weight.Value.Value / quantity), Unit = weight.Unit };
                }
        }

        public static class ProductExtensions
        {
                /// <summary>
                /// Multiplies Value by the integer behind the WeightUnit member, so a Value of 2.5
                /// with a member whose value is 1000 gives 2500; a null weight or a null Value
                /// gives 0.
                /// </summary>
                public static decimal GetAbsoluteValue(this ProductWeight weight) => (weight == null) ? 0 : ((weight.Value ?? decimal.Zero) * Convert.ToDecimal((long)weight.Unit));

                public static BookingType GetBookingType(this System.Collections.Generic.HashSet<ProductType> productTypes)
                {
                        // Starts at None and ORs in one flag per booking type found, so a set
                        // holding VehicleBooking and PropertyBooking gives both flags, and a null
                        // set or a set with no booking types gives None.
                        BookingType bookingType = BookingType.None;

                        if (productTypes != null)
                        {
                                foreach (var productType in productTypes)
                                {
                                        if (productType == ProductType.VehicleBooking)
                                        {
                                                bookingType |= BookingType.VehicleBooking;
                                        }

                                        if (productType == ProductType.PropertyBooking)
                                        {
                                                bookingType |= BookingType.PropertyBooking;
                                        }

                                        if (productType == ProductType.TransferBooking)
                                        {
                                                bookingType |= BookingType.TransferBooking;
                                        }
                                }
                        }

                        return bookingType;
                }

                /// <summary>
                /// Only vehicle and property bookings count here; TransferBooking gives false even
                /// though GetBookingType maps it to a flag.
                /// </summary>
                public static bool IsBooking(this ProductType productType) => (productType == ProductType.VehicleBooking || productType == ProductType.PropertyBooking);

                /// <summary>
                /// IsBooking's two types plus BookingAddon; TransferBooking gives false here as
                /// well.
                /// </summary>
                public static bool IsBookingOrAddon(this ProductType productType) => (productType == ProductType.VehicleBooking || productType == ProductType.PropertyBooking || productType == ProductType.BookingAddon);

                /// <summary>
                /// A null type gives false instead of throwing.
                /// </summary>
                public static bool IsBookingOrAddon(this ProductType? productType) => productType == null ? false : productType.Value.IsBookingOrAddon();

                /// <summary>
                /// Single-value form of the set overload; any type other than the three booking
                /// kinds, BookingAddon included, gives None.
                /// </summary>
                public static BookingType GetBookingType(this ProductType productType)
                {
                        switch (productType)
                        {
                                case ProductType.VehicleBooking: return BookingType.VehicleBooking;
                                case ProductType.PropertyBooking: return BookingType.PropertyBooking;
                                case ProductType.TransferBooking: return BookingType.TransferBooking;
                                default: return BookingType.None;
                        }
                }
        }
}
