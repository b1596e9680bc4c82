/*
 * Hands each member-access node it reaches to a function the caller supplies and uses the result
 * as it is. Because VisitMember does not call the base, the nodes inside that member are not
 * visited.
 */
using System;

namespace System.Linq.Expressions
{
    public class MemberExpressionVisitor : ExpressionVisitor
    {
        private readonly Func<MemberExpression, Expression> _onVisitMember;

        public MemberExpressionVisitor(Func<MemberExpression, Expression> onVisitMember)
        {
            _onVisitMember = onVisitMember ?? throw new ArgumentNullException(nameof(onVisitMember));
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            return _onVisitMember(node);
        }
    }
}
