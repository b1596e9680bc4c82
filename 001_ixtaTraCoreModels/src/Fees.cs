/*
 * Models account fees with VAT settings, apply method, amount, translations and rules. Each rule
 * compares a property path against a value through an operator. FeeRequest carries a fee as plain
 * values, with the VAT rate as a number instead of a reference.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ixtaTra.Core.Models
{
    public class Fee : AccountEntity<long>, IFeeTranslation
    {
        public string Title { get; set; }

        public string Description { get; set; }
        
        public long VatRateId { get; set; }

        public virtual VatRate VatRate { get; set; }

        public bool VatIncluded { get; set; }

        public bool IsEnabled { get; set; }

        public FeeApplyMethod ApplyMethod { get; set; }

        public decimal Amount { get; set; }

        public virtual ICollection<FeeTranslation> Translations { get; set; } = new List<FeeTranslation>();

        public virtual ICollection<FeeRule> Rules { get; set; } = new List<FeeRule>();
    }

    public class FeeRule : FeeRequestRule, IAccountEntity
    {
        public int AccountId { get; set; }

        public long FeeId { get; set; }

        public short RuleId { get; set; }
        
        private LambdaExpression GetExpression()
        {
            // Property must begin with "Cart." or "CartItem."; it is passed through TrimStart with
            // that prefix and resolved as a property path on Cart or CartItem, so "Cart.Total" is
            // resolved on Cart as "Total".
            if (Property.StartsWith("Cart."))
            {
                return typeof(Cart).GetLambdaExpressionFromPropertyPath(Property.TrimStart("Cart."));
            }
            if (Property.StartsWith("CartItem."))
            {
                return typeof(CartItem).GetLambdaExpressionFromPropertyPath(Property.TrimStart("CartItem."));
            }
            // Any other prefix, such as "Order.", throws InvalidCastException, and a null Property
            // throws at StartsWith.
            throw new InvalidCastException("Cannot convert from '" + Property + "' to lambda expression");
        }

    }

    public class FeeRequest
    {
        public string Title { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Unlike Fee, the VAT rate here is a decimal value rather than a VatRate reference.
        /// </summary>
        public decimal VatRate { get; set; }

        public bool VatIncluded { get; set; }

        public FeeApplyMethod ApplyMethod { get; set; }

        public IEnumerable<FeeRequestRule> Rules { get; set; }
        
    }

    public class FeeRequestRule
    {
        public string Property { get; set; }
       
        public ComparisonOperator Operator { get; set; }

        public string Value { get; set; }
    }

    public class FeeRulePropertyModel 
    {
        public Cart Cart { get; }

        public CartItem CartItem { get; }
    }

}
