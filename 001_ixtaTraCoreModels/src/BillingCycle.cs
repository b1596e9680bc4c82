/*
 * A billing period made of a count and a TimeInterval unit. ToString and TryParse round-trip it
 * through a "value-unit" string.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ixtaTra.Core.Models
{
    public class BillingCycle
    {
        public BillingCycle() { }

        public BillingCycle(byte value, TimeInterval unit)
        {
            this.Value = value;
            this.Unit = unit;
        }

        public byte Value { get; set; }

        public TimeInterval Unit { get; set; }

        /// <summary>
        /// For example, (3, Months) becomes "3-Months".
        /// </summary>
        public override string ToString() => this.Value.ToString() + "-" + this.Unit.ToString();

        public string GetUnitName()
        {
            // A value of 0 gives null. A value of 1 trims "s" from the unit name, so Months
            // becomes Month. Other values keep the plural.
            switch (this.Value)
            {
                case 0:
                    return null;
                case 1:
                    return this.Unit.ToString().TrimEnd("s");
                default:
                    return this.Unit.ToString();
            }
        }

        public static bool TryParse(string value, out BillingCycle billingCycle)
        {
            // Null or empty input succeeds with an empty cycle (0 and the default unit), which
            // HasValue reports as unset.
            if (string.IsNullOrEmpty(value))
            {
                billingCycle = new BillingCycle();
                return true;
            }
            // Exactly two parts are required. "12" and "1-2-3" fail, and so does "300-Days"
            // because 300 overflows a byte. Enum.TryParse also accepts numeric units.
            string[] items = value.Split('-');
            if (items.Length == 2)
                if (byte.TryParse(items[0], out var v) && Enum.TryParse(items[1], out TimeInterval u))
                {
                    billingCycle = new BillingCycle(v, u);
                    return true;
                }
            billingCycle = null;
            return false;
        }
    }
}
