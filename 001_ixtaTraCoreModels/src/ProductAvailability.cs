/*
 * Product availability states. Each one's Description holds a status text that several states
 * share.
 */
using System.ComponentModel;

namespace ixtaTra.Core.Models
{
    public enum ProductAvailability : byte
    {
        /// <summary>
        /// Available and UponRequest share "text-success", and ComingSoon alone uses
        /// "text-warning".
        /// </summary>
        [Description("text-success")]
        Available = 0,
        [Description("text-success")]
        UponRequest = 1,
        [Description("text-warning")]
        ComingSoon = 2,
        /// <summary>
        /// The four states from OutOfStock through NotAvailable all share "text-danger".
        /// </summary>
        [Description("text-danger")]
        OutOfStock = 3,
        [Description("text-danger")]
        SoldOut = 4,
        [Description("text-danger")]
        Discontinued = 5,
        [Description("text-danger")]
        NotAvailable = 6
    }
}
