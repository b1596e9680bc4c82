/*
 * Groups an account's named discount policy with three rule lists, keyed by season, by purchased
 * quantity or by a number of days, each rule carrying its own Discount value.
 */
using System.Collections.Generic;

namespace ixtaTra.Core.Models
{
    public class DiscountPolicy : AccountEntity<long>
    {
        public string Name { get; set; }

        /// <summary>
        /// Collections start empty, so a new policy can take rules without a null check.
        /// </summary>
        public virtual ICollection<SeasonDiscountRule> SeasonDiscounts { get; set; } = new List<SeasonDiscountRule>();

        public virtual ICollection<VolumeDiscountRule> VolumeDiscounts { get; set; } = new List<VolumeDiscountRule>();

        public virtual ICollection<DurationDiscountRule> DurationDiscounts { get; set; } = new List<DurationDiscountRule>();
    }

    public class SeasonDiscountRule
    {
        public int AccountId { get; set; }

        public long PolicyId { get; set; }

        /// <summary>
        /// PolicyId ties each rule to its policy and RuleId numbers it there; the same pair appears
        /// on all three rule types.
        /// </summary>
        public short RuleId { get; set; }

        public long SeasonId { get; set; }
        
        public virtual Season Season { get; set; }

        public decimal Discount { get; set; }
    }

    public class VolumeDiscountRule : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PolicyId { get; set; }

        public short RuleId { get; set; }

        public decimal Quantity { get; set; }

        public decimal Discount { get; set; }
    }

    public class DurationDiscountRule : IAccountEntity
    {
        public int AccountId { get; set; }

        public long PolicyId { get; set; }

        public short RuleId { get; set; }

        public short Days { get; set; }

        public decimal Discount { get; set; }
    }
}
