/*
 * Account-owned vehicle record with a long key, holding plate and chassis numbers, make, model,
 * model year as a string, and comments.
 */
namespace ixtaTra.Core.Models
{
    public class Vehicle : AccountEntity<long>
    {
        public string PlateNumber { get; set; }

        public string ChassisNumber { get; set; }

        public string Manufacturer { get; set; }

        public string ModelName { get; set; }

        public string ModelYear { get; set; }

        public string Comments { get; set; }
    }
}
