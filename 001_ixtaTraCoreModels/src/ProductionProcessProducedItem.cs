/*
 * One output line produced by a production run, identified by the run's id and a short ItemId. It
 * names a product, an optional variant, a description and a decimal quantity.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
        public class ProductionProcessProducedItem : IAccountEntity
        {
                public int AccountId { get; set; }

                public long ProcessId { get; set; }
                public virtual ProductionProcess Process { get; set; }

                public short ItemId { get; set; }

                public long ProductId { get; set; }
                public virtual Product Product { get; set; }

                public long? VariantId { get; set; }
                public virtual ProductVariant Variant { get; set; }

                public string Description { get; set; }

                /// <summary>
                /// Decimal, so a fractional output such as 1.5 can be recorded; nothing here stops
                /// a zero or negative value.
                /// </summary>
                public decimal Quantity { get; set; }
        }
}
