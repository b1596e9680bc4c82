/*
 * One rate between a base and a target currency code on a given date.
 */
using System;

namespace ixtaTra.Core.Models
{
    public class ExchangeRate
    {
        public string BaseCurrencyCode { get; set; }

        public string TargetCurrencyCode { get; set; }

        public DateTime Date { get; set; }
        
        public decimal Rate { get; set; }
    }
}
