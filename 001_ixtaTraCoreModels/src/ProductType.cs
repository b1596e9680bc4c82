namespace ixtaTra.Core.Models
{
    public enum ProductType : byte
    {
        /// <summary>
        /// A tangible good: delivered physically to the customer as-is.
        /// Handles variants, inventory, and shipping.
        /// Examples: clothing, electronics, gold bars, books.
        /// </summary>
        Merchandise = 0,

        /// <summary>
        /// A professional service provided once or as a one-time task.
        /// Handles appointments, booking slots, and optional deposits.
        /// Examples: consultation, dental treatment, graphic design project.
        /// </summary>
        Service = 1,

        /// <summary>
        /// A recurring service subscription (monthly, quarterly, annual).
        /// Payment is at the beginning of the period — restaurant reserves the slot,
        /// kitchen prepares, delivery scheduled. Customer cancels monthly closer to the service date.
        /// Handles subscription scheduling, pause/cancel grace periods, and auto-renewal.
        /// Examples: daily office meals, gym membership, restaurant meal plan, domain hosting.
        /// </summary>
        SubscriptionService = 2,

        /// <summary>
        /// An accommodation vehicle: car, mini van, yacht, motorcycle, boat.
        /// Enables rental booking, availability calendar, pricing per day/hour/distance,
        /// delivery to customer location, and pickup from designated points.
        /// Manufacturers declare their location as a pickup point.
        /// One-off transaction: customer pays, booking purchased as one-off item.
        /// Examples: luxury car rental, yacht charter, lucky quad rental.
        /// </summary>
        VehicleBooking = 3,

        /// <summary>
        /// A property/space for accommodation, venue, or activity: house, hotel, apartment,
        /// houseboat, villa, restaurant, airport parking lot, pitch field, seat charter.
        /// Enables booking, availability calendar, add-ons, and pricing per day/hour/distance.
        /// One-off transaction: customer pays, booking purchased as one-off item.
        /// Examples: beach house rental, airport parking, sports field venue, charter flight seats.
        /// </summary>
        PropertyBooking = 4,

        /// <summary>
        /// A bookable addon for accommodation or venue bookings.
        /// Types include: accommodation addon (bed, sofa), space addon (parking spot, beach umbrella),
        /// or capacity addon (adult, child). All use the same booking engine implementation.
        /// Usually created as offspring of accommodation booked parent products.
        /// One-off transaction: customer selects addons, purchased with the booking.
        /// Examples: bed, sofa, parking spot, additional adult capacity.
        /// </summary>
        BookingAddon = 5,

        /// <summary>
        /// A transfer service connecting two fixed locations on schedule.
        /// Similar to bus/train with fixed time slots (withons) and fares (inds).
        /// Customer selects route, date, and time.
        /// Operator (rider) receives the full amount.
        /// Examples: bus tickets, transfer trips within Paros.
        /// </summary>
        TransferBooking = 6,

        /// <summary>
        /// A professionally bookable service: medical (beautician, dentist, doctor),
        /// technical (mechanic, plumber), audit, financial services.
        /// Has fixed location (address stored) but no inventory subtraction.
        /// Professional declares availability, maximum clients, and specializations.
        /// Client picks time slot to reserve; optional deposit can be required.
        /// One-off transaction: customer pays for booking.
        /// Examples: dental treatment, mechanic appointment, accounting audit.
        /// </summary>
        BookableService = 7,
    }
}
