/*
 * Read-only cart items plus the country and postal code of the cart.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface ICart
    {
        IEnumerable<ICartItem> Items { get; }

        string CountryCode { get; set; }

        string PostalCode { get; set; }
    }
}
