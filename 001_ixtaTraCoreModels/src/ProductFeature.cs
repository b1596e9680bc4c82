/*
 * Holds one product's value for one feature as a string, keyed by account, product and feature id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ixtaTra.Core.Models
{
    public class ProductFeature : IAccountEntity
    {
        public int AccountId { get; set; }

        public long ProductId { get; set; }

        public long FeatureId { get; set; }
        public virtual Feature Feature { get; set; }

        public string Value { get; set; }
    }
}
