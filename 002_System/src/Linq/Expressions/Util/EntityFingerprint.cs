/*
 * Four sealed fingerprint types extend ExpressionFingerprint, each adding one reflection member:
 * an indexer property, a member, a called method or a unary operator method. Each Equals first
 * requires the other object to be the same fingerprint type. It then compares the member with
 * object.Equals, which treats two nulls as equal, and finally defers to the base comparison.
 * AddToHashCodeCombiner feeds that same member and then the base data to the combiner, so
 * fingerprints that compare equal contribute the same values to the hash. MethodCall and Unary
 * fingerprints both hold a MethodInfo, but they never equal each other because the type test
 * fails.
 */
using System.Reflection;

namespace System.Linq.Expressions.Util
{
    internal sealed class IndexExpressionFingerprint : ExpressionFingerprint
    {
        /// <summary>
        /// indexer is stored as given with no check, so a null indexer is allowed and compares
        /// equal only to another null.
        /// </summary>
        public IndexExpressionFingerprint(ExpressionType nodeType, Type type, PropertyInfo indexer) : base(nodeType, type) 
        {
            Indexer = indexer;
        }

        public PropertyInfo Indexer { get; private set; }

        public override bool Equals(object obj)
        {
            IndexExpressionFingerprint other = obj as IndexExpressionFingerprint;
            return other != null
                && object.Equals(Indexer, other.Indexer)
                && base.Equals(other);
        }

        /// <summary>
        /// The member is added before the base data, and these are the same values Equals compares.
        /// </summary>
        internal override void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            combiner.AddObject(Indexer);
            base.AddToHashCodeCombiner(combiner);
        }
    }

    internal sealed class MemberExpressionFingerprint : ExpressionFingerprint
    {
        public MemberExpressionFingerprint(ExpressionType nodeType, Type type, MemberInfo member) : base(nodeType, type)
        {
            Member = member;
        }

        public MemberInfo Member { get; private set; }

        public override bool Equals(object obj)
        {
            MemberExpressionFingerprint other = obj as MemberExpressionFingerprint;
            return other != null
                && object.Equals(Member, other.Member)
                && base.Equals(other);
        }

        internal override void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            combiner.AddObject(Member);
            base.AddToHashCodeCombiner(combiner);
        }
    }

    internal sealed class MethodCallExpressionFingerprint : ExpressionFingerprint
    {
        public MethodCallExpressionFingerprint(ExpressionType nodeType, Type type, MethodInfo method) : base(nodeType, type)
        {
            Method = method;
        }

        public MethodInfo Method { get; private set; }

        public override bool Equals(object obj)
        {
            MethodCallExpressionFingerprint other = obj as MethodCallExpressionFingerprint;
            return other != null
                && object.Equals(Method, other.Method)
                && base.Equals(other);
        }

        internal override void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            combiner.AddObject(Method);
            base.AddToHashCodeCombiner(combiner);
        }
    }

    internal sealed class UnaryExpressionFingerprint : ExpressionFingerprint
    {
        public UnaryExpressionFingerprint(ExpressionType nodeType, Type type, MethodInfo method) : base(nodeType, type)
        {
            Method = method;
        }

        public MethodInfo Method { get; private set; }

        public override bool Equals(object obj)
        {
            UnaryExpressionFingerprint other = obj as UnaryExpressionFingerprint;
            return other != null
                && object.Equals(Method, other.Method)
                && base.Equals(other);
        }

        internal override void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            combiner.AddObject(Method);
            base.AddToHashCodeCombiner(combiner);
        }
    }
}
