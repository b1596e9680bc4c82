/*
 * Assembles an e => new TResult { ... } lambda from assignments made one property at a time. Each
 * AddBinding rewrites its assignment onto the builder's single parameter e, so all bindings read
 * one shared input. BuildLambda wraps the collected bindings, in the order they were added, in a
 * member-init node.
 */
using System.Collections.Generic;
using System.Reflection;

namespace System.Linq.Expressions
{
    public class MemberInitBuilder<TInput, TResult>
    {
        private readonly ParameterExpression _parameter;

        public List<MemberAssignment> Bindings { get; } = new List<MemberAssignment>();

        public MemberInitBuilder()
        {
            _parameter = Expression.Parameter(typeof(TInput), "e");
        }
        
        public void AddBinding<TProperty>(Expression<Func<TResult, TProperty>> property, Expression<Func<TInput, TProperty>> assignment)
        {
            PropertyInfo destination = (PropertyInfo)((MemberExpression)property.Body).Member;
            Bindings.Add(Expression.Bind(destination, assignment.ReplaceParameter(_parameter).Body));
        }

        public Expression<Func<TInput, TResult>> BuildLambda()
        {
            // Expression.New(Type) needs a public parameterless constructor on a class TResult and
            // throws without one.
            return Expression.Lambda<Func<TInput, TResult>>(Expression.MemberInit(Expression.New(typeof(TResult)), Bindings), _parameter);
        }
    }

}
