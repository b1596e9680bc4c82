/*
 * Currency code plus the read-only items and fees of a trade.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public interface ITrade
    {
        string CurrencyCode { get; set; }

        IEnumerable<ITradeItem> Items { get; }

        IEnumerable<ITradeFee> Fees { get; }
    }
}
