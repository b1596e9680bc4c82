/*
 * Rewrites an expression tree, putting a replacement expression wherever one given parameter node
 * appears. The match is by reference, so another parameter with the same name and type stays.
 */
namespace System.Linq.Expressions
{
    public class ParameterExpressionReplacer : ExpressionVisitor
    {
        private readonly ParameterExpression _parameter;
        private readonly Expression _replacement;

        public ParameterExpressionReplacer(ParameterExpression parameter, Expression replacement)
        {
            _parameter = parameter;
            _replacement = replacement;
        }

        public override Expression Visit(Expression exp)
        {
            return exp == _parameter ? _replacement : base.Visit(exp);
        }
    }

}
