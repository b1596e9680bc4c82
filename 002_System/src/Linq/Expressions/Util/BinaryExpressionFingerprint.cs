/*
 * Describes a binary expression node for matching and hashing, adding the node's operator method
 * to what the ExpressionFingerprint base holds. Equals and AddToHashCodeCombiner both take Method
 * into account and then defer to the base, so fingerprints that are equal also produce equal hash
 * codes.
 */
using System.Reflection;

namespace System.Linq.Expressions.Util
{
    /// <summary>
    /// This class is similar to binary expression except that we have
    /// more detailed info of the expression
    /// for matching expressions as well as supporting hashes.
    /// </summary>
    internal sealed class BinaryExpressionFingerprint : ExpressionFingerprint
    {
        /// <summary>
        /// Creates a new instance of the <see cref="BinaryExpressionFingerprint"/> class.
        /// </summary>
        /// <param name="nodeType">The node type to initialize the expression.</param>
        /// <param name="type">The type of the fingerprint.</param>
        /// <param name="method">The technical method info.</param>
        public BinaryExpressionFingerprint(ExpressionType nodeType, Type type, MethodInfo method)
            : base(nodeType, type)
        {
            Method = method;
        }

        /// <summary>
        /// Gets the technical method info.
        /// </summary>
        public MethodInfo Method
        {
            get;
            private set;
        }

        /// <summary>
        /// Checks if instances are equal.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns>False if the object is not equal, true if it is.</returns>
        public override bool Equals(object obj)
        {
            var binaryFingerprint = obj as BinaryExpressionFingerprint;

            // The static object.Equals treats two null methods as equal. BinaryExpression.Method
            // is null for built-in operators such as int addition, so two such nodes match on
            // Method and are then compared by the base overload.
            return binaryFingerprint != null &&
                   Equals(Method, binaryFingerprint.Method) &&
                   base.Equals(binaryFingerprint);
        }

        /// <summary>
        /// Add information to create the unique hash code for this object.
        /// </summary>
        /// <param name="combiner">Hash code combiner.</param>
        internal override void AddToHashCodeCombiner(HashCodeCombiner combiner)
        {
            // Method is added before the base data, in the same order in which Equals checks them.
            combiner.AddObject(Method);
            base.AddToHashCodeCombiner(combiner);
        }
    }

}
