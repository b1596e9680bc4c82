/*
 * Base of the expression fingerprints: the node type and the result type of an expression node.
 * Two fingerprints are equal when both match, and their hash codes are combined the same way.
 */
namespace System.Linq.Expressions.Util
{
    internal abstract class ExpressionFingerprint
    {
        protected ExpressionFingerprint(ExpressionType nodeType, Type type)
        {
            NodeType = nodeType;
            Type = type;
        }

        public ExpressionType NodeType { get; private set; }

        public Type Type { get; private set; }

        protected bool Equals(ExpressionFingerprint other)
        {
            return other != null && NodeType == other.NodeType && Equals(Type, other.Type);
        }

        public override int GetHashCode()
        {
            HashCodeCombiner combiner = new HashCodeCombiner();
            AddToHashCodeCombiner(combiner);
            return combiner.CombinedHash;
        }

        internal virtual void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            combiner.AddObject(NodeType);
            combiner.AddObject(Type);
        }
    }

    internal class HashCodeCombiner
    {
        private HashCode hash = new HashCode();

        public int CombinedHash => hash.ToHashCode();

        public void AddObject(object o)
        {
            hash.Add(o);
        }
    }
}
