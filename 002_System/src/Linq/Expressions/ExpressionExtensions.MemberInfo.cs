/*
 * Finds the member a lambda reads by peeling off the lambda wrapper and any conversion nodes, so
 * callers get the MemberInfo, or the PropertyInfo, behind a path such as e => e.Age.
 */
using System;
using System.Reflection;

namespace System.Linq.Expressions
{
    public static partial class ExpressionExtensions
    {
        public static MemberInfo GetMemberInfo(this LambdaExpression lambda)
        {
            Expression expression = lambda;

            // Each pass removes one layer. For e => (object)e.Age the lambda gives the Convert
            // node, that gives e.Age, and Age is returned. A call, a constant or a bare parameter
            // returns null.
            while (true)
            {
                switch (expression.NodeType)
                {
                    case ExpressionType.MemberAccess:
                        return ((MemberExpression)expression).Member;
                    case ExpressionType.Lambda:
                        expression = ((LambdaExpression)expression).Body;
                        break;
                    case ExpressionType.Convert:
                        expression = ((UnaryExpression)expression).Operand;
                        break;
                    default:
                        return null;
                }
            }
        }

        public static PropertyInfo GetPropertyInfo(this LambdaExpression property)
        {
            return property.GetMemberInfo() as PropertyInfo;
        }
    }
}
