/*
 * Turns a one-argument lambda into its delegate for ExpressionExtensions.GetExpressionText. It
 * compiles at once, so a lambda that can't be compiled throws InvalidOperationException here.
 */
namespace System.Linq.Expressions.Util
{
    internal static class CachedExpressionCompiler
    {
        public static Func<TIn, TOut> Process<TIn, TOut>(Expression<Func<TIn, TOut>> lambda)
        {
            return lambda.Compile();
        }
    }
}
