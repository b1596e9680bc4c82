/*
 * Reads and rewrites member-chain expression trees: it turns lambdas into dotted path text, builds
 * lambdas from path strings, moves member chains onto other parameters, composes lambdas, reaches
 * list items by index, and compiles getters wrapped in ObjectExtensions.GetValueOrDefault calls.
 * Rewriting goes through ParameterExpressionReplacer and MemberExpressionVisitor. Indexer text
 * comes from evaluating the index with Util.CachedExpressionCompiler. Most methods walk a chain
 * from its outermost access inward to the parameter, collecting steps on a stack or at the head of
 * a list so they can be replayed from the root. The TModel model arguments only drive generic type
 * inference, and their values are never read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.Linq.Expressions
{
    public static partial class ExpressionExtensions
    {
        /// <summary>
        /// One step of a member chain recorded by ChangeParameter: the property that was read, plus
        /// the target type when that read was wrapped in an as cast. A null CastType means a plain
        /// access.
        /// </summary>
        private class PropertyCast
        {
            public PropertyInfo PropertyInfo { get; set; }
            public Type CastType { get; set; }
        }


        /// <summary>
        /// Serves casting a Lambda Expression from type TModel to LambdaExpression (Prevents generic type deduction problems).
        /// </summary>
        public static LambdaExpression GetExpression<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> lambda)
        {
            // The lambda is returned unchanged; only its static type widens from
            // Expression<Func<TModel, TProperty>> to LambdaExpression.
            return lambda;
        }

        /// <summary>
        /// Serves building a lambda expression from a string containing a property.
        /// </summary>
        public static LambdaExpression GetExpression<TModel>(this TModel model, string propertyName)
        {
            // Takes a single property name only. "Address.City" is not split, so
            // Expression.Property throws ArgumentException unless TModel has a property by that
            // whole name.
            ParameterExpression parameter = Expression.Parameter(typeof(TModel), "e");
            MemberExpression member = Expression.Property(parameter, propertyName);
            return Expression.Lambda(member, parameter);
        }

        public static MemberExpression GetMemberExpression<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> lambda)
        {
            // Only the body node is tested. So e => e.Address.City passes and returns the outer
            // .City access, while a boxed e => (object)e.Id has a Convert body and is rejected.
            if (lambda.Body.NodeType != ExpressionType.MemberAccess)
            {
                throw new ArgumentException("The given lambda expression must be a member expression");
            }

            return (MemberExpression)lambda.Body;
        }

        public static (MemberExpression itemExpression, MemberExpression propertyExpression) GetMemberExpression<TModel, TItem, TProperty>(this TModel model, Expression<Func<TModel, ICollection<TItem>>> itemLambda, Expression<Func<TItem, TProperty>> propertyLambda)
        {
            // Both bodies must be direct member accesses. The two are returned separately and are
            // not joined into one path.
            if (itemLambda.Body.NodeType != ExpressionType.MemberAccess || propertyLambda.Body.NodeType != ExpressionType.MemberAccess)
            {
                throw new ArgumentException("The given lambda expression must be a member expression");
            }

            return ((MemberExpression)itemLambda.Body, (MemberExpression)propertyLambda.Body);
        }

        public static string GetStringExpression<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> lambda)
        {
            if (lambda.Body.NodeType != ExpressionType.MemberAccess)
            {
                throw new ArgumentException("The given lambda expression must be a member expression");
            }

            // The body text of e => e.Address.City is "e.Address.City". TrimStart is given the
            // parameter prefix "e." to leave the path part "Address.City".
            return lambda.Body.ToString().TrimStart(lambda.Parameters[0].Name + ".");
        }

        /// <summary>
        /// Builds a new member expression preserving the path of the parent expression.
        /// E.g. parent "parent.Child.Property" and child "child.Child.Property" => "parent.Child.Child.Property"
        /// </summary>
        public static MemberExpression GetMemberExpression<TParent, TChild>(this TParent model, Expression<Func<TParent, TChild>> lambda, MemberExpression propertyExpression)
        {
            // Starts from the parent body and appends the child's properties in root-first order.
            // For parent p => p.Child and child body c.Child.Property, the walk records Property,
            // then Child, each inserted at the front, giving [Child, Property]. Replaying them on
            // p.Child yields p.Child.Child.Property. The child's own parameter is discarded, and a
            // null propertyExpression returns the parent body as it is.
            Expression result = lambda.Body;
            List<PropertyInfo> properties = new List<PropertyInfo>();
            while (propertyExpression != null)
            {
                // Fields are rejected. The walk stops at the first target that is not a member
                // access, such as the parameter, and nothing below it is copied.
                if (!(propertyExpression.Member is PropertyInfo pi))
                {
                    throw new ArgumentException("The given lamda expression must consist of properties only");
                }

                properties.Insert(0, pi);
                propertyExpression = propertyExpression.Expression as MemberExpression;
            }

            // properties is now in the correct order

            foreach (PropertyInfo pi in properties)
            {
                result = Expression.Property(result, pi);
            }
            return (MemberExpression)result;
        }

        public static string GetMemberExpressionText<TModel, TProperty>(this Expression<Func<TModel, TProperty>> expression)
        {
            // Deconstructing the expression.
            Expression body = expression.Body;

            // In order to support connvertions and boxing between value types.
            // Reference: https://stackoverflow.com/questions/7730661/resnet-l-expression-body-as-memberexpression-returns-null
            if (body is UnaryExpression unaryExpression)
            {
                // Strips one unary layer, such as the Convert that boxes an int in e =>
                // (object)e.Age, so the property underneath is found.
                body = unaryExpression.Operand;
            }

            MemberExpression memberExpression = body as MemberExpression;
            if (!(body is MemberExpression))
            {
                throw new ArgumentException("The given expression must be a property expression: " + expression);
            }

            // Fields are refused here, even though the text builder below accepts any member.
            if (!(memberExpression.Member is PropertyInfo))
            {
                throw new ArgumentException("The given expression must be a property expression: " + expression);
            }

            return memberExpression.GetMemberExpressionText();
        }

        public static string GetMemberExpressionText(this MemberExpression expression)
        {
            // Steps are pushed outermost first: e.Address.City pushes ".City", then ".Address",
            // then an empty string for e. A stack enumerates newest first, so joining gives
            // ".Address.City", and the leading dot is trimmed to give "Address.City".
            Stack<string> parts = new Stack<string>();
            Expression node = expression;

            while (node != null)
            {
                // An as cast is stepped through in the same pass, so (e.Person as Manager).Title
                // yields "Person.Title" and the cast type is left out.
                if (node.NodeType == ExpressionType.TypeAs)
                {
                    node = ((UnaryExpression)node).Operand;
                }
                if (node.NodeType == ExpressionType.MemberAccess)
                {
                    MemberExpression m = (MemberExpression)node;
                    parts.Push("." + m.Member.Name);
                    node = m.Expression;
                }
                else if (node.NodeType == ExpressionType.Parameter)
                {
                    parts.Push(string.Empty);
                    node = null;
                }
                else
                {
                    // Calls, indexers, constants and conversions throw. A static member has a null
                    // target, so the loop ends without pushing the parameter's empty string.
                    throw new ArgumentException("Member expressions expected only");
                }
            }

            if (parts.Count > 0)
            {
                return parts.Aggregate((left, right) => left + right).TrimStart('.');
            }

            return string.Empty;
        }

        /// <summary>
        /// Checks whether a member expression originates from a type. 
        /// Useful for finding out whether a type specific path is correct, e.g. whether ".Person.FirstName" is correct for Employee.
        /// </summary>
        public static bool OriginatesFrom<T>(this MemberExpression memberExpression)
        {
            // The target type is compared at every level, not only at the root. With Employee e =>
            // e.Person.FirstName, T = Person matches at the first level and T = Employee matches
            // at the parameter below e.Person, so both return true. The result is false once a
            // target is no longer a member access and no level has matched.
            do
            {
                if (memberExpression.Expression.Type == typeof(T))
                {
                    return true;
                }
                memberExpression = memberExpression.Expression as MemberExpression;
            } while (memberExpression != null);

            return false;
        }

        /// <summary>
        /// Returns the first <see cref="ParameterExpression"/> used in a <see cref="MemberExpression"/>.
        /// </summary>
        /// <param name="expression">The member expression.</param>
        public static ParameterExpression FindParameter(this MemberExpression expression)
        {
            // A null expression gives null, as in ChangeParameter.
            if (expression == null)
            {
                return null;
            }

            Expression toExpression = expression;
            while (true)
            {
                switch (toExpression.NodeType)
                {
                    case ExpressionType.Parameter:
                        // Found the parameter
                        return (ParameterExpression)toExpression;

                    case ExpressionType.MemberAccess:
                        // Keep going
                        toExpression = ((MemberExpression)toExpression).Expression;
                        continue;

                    case ExpressionType.TypeAs:
                        // The cast's operand must itself be a member access. This case skips both
                        // the cast and that access in one step and continues at the access's
                        // target.
                        toExpression = ((MemberExpression)((UnaryExpression)toExpression).Operand).Expression;
                        continue;

                    default:
                        throw new ArgumentException("Member expressions expected only");
                }
            }
        }

        /// <summary>
        /// Replaces a parameter expression with another.
        /// </summary>
        /// <param name="expression">The lambda expression which should have its parameter replaced.</param>
        /// <param name="replacement">The replaced member expression.</param>
        /// <returns>The new lambda expression with the replaced parameter.</returns>
        public static LambdaExpression ReplaceParameter(this LambdaExpression expression, ParameterExpression replacement)
        {
            // The single old parameter is swapped by node identity, and the result takes
            // replacement as its only parameter. The replacement's type must offer the members the
            // body reads; otherwise rebuilding the member accesses throws ArgumentException.
            if (expression.Parameters.Count != 1)
            {
                throw new InvalidOperationException("Expressions with one parameter are expected");
            }

            ParameterExpressionReplacer replacer = new ParameterExpressionReplacer(expression.Parameters[0], replacement);
            return Expression.Lambda(replacer.Visit(expression.Body), replacement);
        }

        /// <summary>
        /// Replaces a parameter expression with another.
        /// </summary>
        /// <param name="expression">The lambda expression which should have its parameter replaced.</param>
        /// <param name="replacement">The replaced member expression.</param>
        /// <returns>The new lambda expression with the replaced parameter.</returns>
        public static LambdaExpression ReplaceParameter(this LambdaExpression expression, LambdaExpression replacement)
        {
            if (expression.Parameters.Count != 1 || replacement.Parameters.Count != 1)
            {
                throw new InvalidOperationException("Expressions with one parameter are expected");
            }

            // Composes two lambdas: the replacement's body takes the place of the expression's
            // parameter. With expression a => a.City and replacement e => e.Address, the result is
            // e => e.Address.City, with e as its parameter.
            ParameterExpressionReplacer replacer = new ParameterExpressionReplacer(expression.Parameters[0], replacement.Body);
            return Expression.Lambda(replacer.Visit(expression.Body), replacement.Parameters[0]);
        }

        /// <summary>
        /// Replaces the original parameter expression (provided by <see cref="FindParameter(MemberExpression)"/>) of a member expression with another.
        /// </summary>
        /// <param name="expression">The member expression.</param>
        /// <param name="parameter">The new parameter expression.</param>
        /// <returns>The new member expression where the old parameter is replaced with the new one.</returns>
        public static MemberExpression ChangeParameter(this MemberExpression expression, ParameterExpression parameter)
        {
            if (expression == null)
            {
                return null;
            }

            // Walks from the outermost access down to the parameter. Each property, and any as
            // cast, is recorded at the head of the list, so the list ends up root-first. The old
            // parameter itself is not kept.
            Expression toExpression = expression;
            List<PropertyCast> list = new List<PropertyCast>();
            while (true)
            {
                switch (toExpression.NodeType)
                {
                    case ExpressionType.Parameter:
                        // Replays the recorded steps on the new parameter. For e.Person.Name and
                        // new parameter p, the list [Person, Name] gives p.Person.Name. A step
                        // that has a CastType is rebuilt as (p.Person as Manager).
                        Expression result = parameter;
                        foreach (var item in list)
                        {
                            if (item.CastType == null)
                            {
                                result = Expression.Property(result, item.PropertyInfo);
                            }
                            else
                            {
                                result = Expression.TypeAs(Expression.Property(result, item.PropertyInfo), item.CastType);
                            }
                        }
                        return (MemberExpression)result;

                    case ExpressionType.MemberAccess:
                        // Keep going
                        MemberExpression me = (MemberExpression)toExpression;
                        // The member must be a property; a field access throws
                        // InvalidCastException here.
                        list.Insert(0, new PropertyCast() { PropertyInfo = (PropertyInfo)me.Member });
                        toExpression = ((MemberExpression)toExpression).Expression;
                        continue;

                    case ExpressionType.TypeAs:
                        MemberExpression castMember = (MemberExpression)((UnaryExpression)toExpression).Operand;
                        // The step is recorded under the property that the as cast wraps, together
                        // with the cast's target type, and the walk continues below that property.
                        list.Insert(0, new PropertyCast() { PropertyInfo = (PropertyInfo)castMember.Member, CastType = ((UnaryExpression)toExpression).Type });
                        toExpression = castMember.Expression;
                        continue;

                    default:
                        throw new ArgumentException("Member expressions expected only");
                }
            }
        }

        /// <summary>
        /// Gets an expression following a path of properties.
        /// <example>
        /// E.g. e => e.Child.Property will result in a expression that is equivalent to this code: e.Child?.Property because of the most outer check for null.
        /// </example>    
        /// <example>
        /// However e => e.Child.Property.Property2 will result in a expression that is equivalent to the code: e.Child?.Property.Property2 
        /// because only the outmost property is a null check. 
        /// </example>
        /// </summary>
        public static Expression GetExpressionFromPropertyPath(this ParameterExpression param, string propertyPath)
        {
            // Check arguments
            if (param == null) { throw new ArgumentNullException("param"); }
            // An empty path splits into one empty name, and "a..b" yields an empty middle name.
            // Expression.Property then throws ArgumentException for it, as it does for any name
            // the current type lacks.
            if (propertyPath == null) { throw new ArgumentNullException("propertyPath"); }

            // Get property names
            string[] nameParts = propertyPath.Split('.');

            // We'll need to track the parent property in the path so we can check for null
            Expression expr = param;
            // parentProperty is null on the first step, so the first property is always a plain
            // access on param. Each later step whose parent property type is a class, strings
            // included, is wrapped. For Child.Property.Property2 the result is
            // GetValueOrDefault(GetValueOrDefault(e.Child, x => x.Property), x => x.Property2)
            // when Property is also a class. The next name is then looked up on the type of that
            // call. Parents of value type get plain accesses.
            PropertyInfo parentProperty = null;

            // Loop through the parts
            foreach (string name in nameParts)
            {
                // Build an expression for the property with the name we've got, i.e. e.Property
                MemberExpression newPropertyEx = Expression.Property(expr, name);

                // If we can't figure out the PropertyInfo for this member, it's an invalid path
                PropertyInfo newProperty = newPropertyEx.Member as PropertyInfo;
                if (newProperty == null)
                {
                    throw new ArgumentException("Path must consist only of properties");
                }

                // If the parent isn't null and is a class
                if (parentProperty != null && parentProperty.PropertyType.IsClass)
                {
                    // Get a non-generic reference to the method we'll need
                    MethodInfo mi = typeof(ObjectExtensions).GetMethod("GetValueOrDefault");

                    // Get a generic version of the method using the parent and new property types
                    mi = mi.MakeGenericMethod(parentProperty.PropertyType, newProperty.PropertyType);

                    // Build a parameter for the lambda e.g. (SomeType param) => 
                    ParameterExpression lambdaParam = Expression.Parameter(parentProperty.PropertyType, "x");

                    // Build a lambda to access the property e.g. param => param.NewProperty
                    LambdaExpression lambda = Expression.Lambda(Expression.Property(lambdaParam, newProperty), lambdaParam);

                    // Create an expression to call the GetValueOrDefault method passing in our nested lambda access
                    expr = Expression.Call(mi, expr, lambda);
                }
                else
                {
                    // If either the parent is null or is a primitive type, just create a regular expression
                    expr = newPropertyEx;
                }

                // Set the parent
                parentProperty = newProperty;

            }

            // Return the final expression
            return expr;
        }

        /// <summary>
        ///     Gets a LambdaExpression object from a provided type having a specific property.
        /// </summary>
        /// <param name="sourceType">
        ///     The source type containing the property
        /// </param>
        /// <param name="propertyPath">
        ///     The path of the property.
        /// </param>
        /// <returns>
        ///     The resulting <see cref="System.Linq.Expressions.LambdaExpression"/> 
        /// </returns>
        public static LambdaExpression GetLambdaExpressionFromPropertyPath(this Type sourceType, string propertyPath)
        {
            // Builds an untyped e => path lambda. Its delegate type follows from sourceType and
            // the type of the path expression.
            if (sourceType == null)
            {
                throw new ArgumentNullException(nameof(sourceType));
            }
            ParameterExpression param = Expression.Parameter(sourceType, "e");
            return Expression.Lambda(param.GetExpressionFromPropertyPath(propertyPath), param);
        }

        /// <summary>
        ///     Gets a Expression object from a provided type having a specific property.
        /// </summary>
        /// <param name="sourceType">
        ///     The source type containing the property
        /// </param>
        /// <param name="propertyPath">
        ///     The path of the property.
        /// </param>
        /// <returns>
        ///     The resulting expression. 
        /// </returns>
        public static Expression<TDelegate> GetLambdaExpressionFromPropertyPath<TDelegate>(this Type sourceType, string propertyPath)
        {
            if (sourceType == null)
            {
                throw new ArgumentNullException(nameof(sourceType));
            }
            ParameterExpression param = Expression.Parameter(sourceType, "e");
            Expression ex = param.GetExpressionFromPropertyPath(propertyPath);
            // TDelegate must take sourceType and return the path expression's type, for example
            // Func<Person, string> for a string path on Person. Otherwise Expression.Lambda throws
            // ArgumentException.
            return Expression.Lambda<TDelegate>(ex, param);
        }

        /// <summary>
        /// Compiles the provided Expression<Func<TEntity,TProperty>> with the additional checks for null NaveExpressions that the naive .Net compiler does not insert.
        /// </summary>
        /// <example>
        /// E.g. e => e.Child.Property will result in a expression that is equivalent to this code: e.Child != null ? e.Child.Property : default but is not because of missing not null check.
        /// </example>   
        ///<example>
        /// However if e.Child is null : return default
        /// else                       : return e.Child.Property
        /// </example>
        /// <returns>
        /// A delegate Func<TEntity, TProperty> that says that "I handle noll references somewhat meaningful".
        /// </returns>
        public static Func<TEntity, TProperty> CompileWithNullHandling<TEntity, TProperty>(this Expression<Func<TEntity, TProperty>> getValueExpr)
        {
            // Rewrites only a body of two member steps whose inner step has class type: e =>
            // e.Child.Property becomes GetValueOrDefault(e.Child, c => c.Property). In e =>
            // e.A.Child.Property only the last step is wrapped. Both e => e.Name, whose target is
            // the parameter, and any body that is not a member access are compiled unchanged.
            if (getValueExpr.Body is MemberExpression me && me.Expression is MemberExpression childMe && childMe.Type.IsClass)
            {
                ParameterExpression lambdaParameter = Expression.Parameter(childMe.Type, "c");

                MethodInfo valueOrDefaultMethod = typeof(ObjectExtensions).GetMethod("GetValueOrDefault").MakeGenericMethod(childMe.Type, me.Type);
                // The property is looked up again by name on the inner step's type, giving c =>
                // c.Property.
                Expression valueOrDefaultMethodCallArguments = Expression.Lambda(Expression.Property(lambdaParameter, me.Member.Name), lambdaParameter);

                // A null instance makes this a static call, with the inner step e.Child passed as
                // the first argument.
                Expression valueOrDefaultCall = Expression.Call(null, valueOrDefaultMethod, childMe, valueOrDefaultMethodCallArguments);

                // Reuses the original parameters, so the delegate signature stays Func<TEntity,
                // TProperty>.
                getValueExpr = Expression.Lambda<Func<TEntity, TProperty>>(valueOrDefaultCall, getValueExpr.Parameters);
            }
            // Compiles on every call; nothing is cached here.
            return getValueExpr.Compile();
        }

        /// <summary>Makes a expression that fetches a list value. The code e => e.List[0] in the expression e is parameter for expression e => e.List[0]</summary>
        /// <typeparam name="TModel">The parameter type</typeparam>
        /// <typeparam name="TItem">The list item type</typeparam>
        /// <param name="model">The model. Necessary for implicit type deduction for the expression inference</param>
        /// <param name="getItems">A Expression giving direct access to the inner list of the defined type -> e => e.List</param>
        /// <param name="index">The list item index</param>
        /// <returns>A expression g</returns>
        public static Expression<Func<TModel, TItem>> GetListItemExpression<TModel, TItem>(this TModel model, Expression<Func<TModel, TItem[]>> getItems, int index)
        {
            // Arrays have no get_Item method: the element is read with an array index node.
            var getItem = Expression.ArrayIndex(getItems.Body, Expression.Constant(index));
            return Expression.Lambda<Func<TModel, TItem>>(getItem, getItems.Parameters);
        }

        public static Expression<Func<TModel, TItem>> GetListItemExpression<TModel, TItem>(this TModel model, Expression<Func<TModel, IList<TItem>>> getItems, int index)
        {
            // The body must be a direct property access such as e => e.Addresses. With any other
            // body the as casts yield null, and the next line throws NullReferenceException.
            PropertyInfo propertyInfo = (getItems.Body as MemberExpression).Member as PropertyInfo;
            Type listType = propertyInfo.PropertyType;
            // The indexer getter is taken from the property's declared type, such as List<Address>
            // or IList<Address>. The index is built in as a constant, giving e => e.Addresses[2].
            // The index is not range-checked here, only when the lambda runs.
            MethodInfo getter = listType.GetMethod("get_Item");
            var getItem = Expression.Call(getItems.Body, getter, Expression.Constant(index));
            return Expression.Lambda<Func<TModel, TItem>>(getItem, getItems.Parameters);
        }

        public static Expression<Func<TModel, TProperty>> GetListItemPropertyExpression<TModel, TItem, TProperty>(this TModel model, Expression<Func<TModel, IList<TItem>>> getItems, int index, Expression<Func<TItem, TProperty>> getProperty)
        {
            // The body's own type is the list type, whether it is a property access or the
            // conversion that the overload below passes.
            Type listType = getItems.Body.Type;
            MethodInfo getter = listType.GetMethod("get_Item");
            var getItem = Expression.Call(getItems.Body, getter, Expression.Constant(index));

            // replace member expression with a new member expression based on getItem to be reusable
            var replacer = new MemberExpressionVisitor(me => Expression.Property(getItem, (PropertyInfo)me.Member));
            var getProp = (MemberExpression)replacer.Visit(getProperty.Body);
            
            // The item lambda's own parameter is gone after the rewrite, so the result takes only
            // the parameters of getItems.
            return Expression.Lambda<Func<TModel, TProperty>>(getProp, getItems.Parameters);
        }

        public static Expression<Func<TModel, TProperty>> GetListItemPropertyExpression<TModel, TItem, TProperty>(this TModel model, int i, Expression<Func<TItem, TProperty>> getProperty) where TModel : IList<TItem>
        {
            ParameterExpression parameter = Expression.Parameter(typeof(TModel), "m");
            // Here TModel is itself the list: m => (IList<TItem>)m is passed to the overload above
            // as the list lambda.
            Expression convertIList = Expression.Convert(parameter, typeof(IList<TItem>));
            return GetListItemPropertyExpression(model, Expression.Lambda<Func<TModel, IList<TItem>>>(convertIList, parameter), i, getProperty);
        }

        public static LambdaExpression CreateLambda(this Type type, string propertyName)
        {
            ParameterExpression parameter = Expression.Parameter(type, "e");

            // Works like GetExpression(string) but without the generic model: it takes one
            // property name on type and returns an untyped lambda.
            MemberExpression property = Expression.Property(parameter, propertyName);
            return Expression.Lambda(property, parameter);
        }

        public static bool Is<TModel, TProperty>(this Expression<Func<TModel, TProperty>> source, Expression<Func<TModel, TProperty>> target)
        {
            // Compares dotted path text, so parameter names and one outer conversion make no
            // difference: e => e.Address.City and x => x.Address.City match.
            return GetMemberExpressionText(source) == GetMemberExpressionText(target);
        }

        /// <summary>
        /// Gets nested text expression with _.Class1.Class2.PropertyName.
        /// </summary>
        /// <param name="expression">Target LambaExpression.</param>
        /// <returns>{_.Class1.Class2.PropertyName}</returns>
        /// <remarks>
        /// <see href="https://github.com/aspnet/Mvc/blob/6e561ab3ab68a08b0d5d1d6bb89759e1128e9975/src/Microsoft.AspNetCore.Mvc.ViewFeatures/Internal/TemplateRenderer.cs#L458"/>
        /// </remarks>
        public static string GetExpressionText(this LambdaExpression expression)
        {
            // From MVC template Razor file
            Stack<string> parts = new Stack<string>();
            // Walks from the body toward the parameter, pushing ".Name" for members and "[value]"
            // for indexers. For m => m.Items[i].Name with a captured i equal to 3, the stack
            // yields "", ".Items", "[3]", ".Name", which are joined and trimmed to
            // "Items[3].Name". Unlike GetMemberExpressionText, an unknown node ends the walk
            // without an error and keeps the path gathered so far.
            Expression node = expression.Body;
            while (node != null)
            {
                if (node.NodeType == ExpressionType.Call)
                {
                    MethodCallExpression methodCallExpression = (MethodCallExpression)node;
                    // A call that is not a one-argument indexer getter stops the walk, so e =>
                    // e.Items.First().Name gives only "Name".
                    if (!IsSingleArgumentIndexer(methodCallExpression))
                    {
                        break;
                    }
                    parts.Push(
                        GetIndexerInvocation(
                            methodCallExpression.Arguments.Single(),
                            expression.Parameters.ToArray()));
                    // Continues with the instance the indexer was called on, such as e.Items.
                    node = methodCallExpression.Object;
                }
                else if (node.NodeType == ExpressionType.ArrayIndex)
                {
                    BinaryExpression binaryExpression = (BinaryExpression)node;
                    parts.Push(
                        GetIndexerInvocation(binaryExpression.Right, expression.Parameters.ToArray()));
                    // Array element access is a binary node. The right side is the index,
                    // evaluated like an indexer argument, and the left side is the array.
                    node = binaryExpression.Left;
                }
                else if (node.NodeType == ExpressionType.MemberAccess)
                {
                    MemberExpression memberExpression = (MemberExpression)node;
                    string name = memberExpression.Member.Name;
                    // Identify the __model__ and bail out if found
                    if (name.Contains("__"))
                    {
                        // A member whose name contains two underscores ends the walk without
                        // adding itself.
                        break;
                    }
                    parts.Push("." + name);
                    node = memberExpression.Expression;
                }
                else if (node.NodeType == ExpressionType.Parameter)
                {
                    // Add an empty string for parameter, in MVC template engine.
                    // This checks and removes leading ".model".
                    parts.Push(string.Empty);
                    // Reaching the parameter pushes an empty string, which then sits on top of the
                    // stack. So the ".model" check below applies only when the walk ended before
                    // the parameter, as with a captured model variable in () => model.Name, which
                    // becomes "Name".
                    break;
                }
                else
                {
                    // Constants, conversions and any other node end the walk. A captured
                    // variable's path ends at its closure constant this way.
                    break;
                }
            }

            if (parts.Count > 0 && string.Equals(parts.Peek(), ".model", StringComparison.OrdinalIgnoreCase))
            {
                parts.Pop();
            }

            if (parts.Count > 0)
            {
                string expressionText = parts.Aggregate((left, right) => left + right);
                return expressionText.TrimStart('.');
            }

            return string.Empty;
        }

        private static string GetIndexerInvocation(Expression expression, ParameterExpression[] parameters)
        {
            // The index expression is boxed and wrapped in a Func<object, object> whose unnamed
            // parameter is never used, then compiled and run to get its value. The index must not
            // depend on the lambda's own parameter, as in m => m.Items[m.Count]. Compiling such an
            // index throws InvalidOperationException, which is caught below.
            Expression converted = Expression.Convert(expression, typeof(object));
            var fakeParameter = Expression.Parameter(typeof(object), null);
            var lambda = Expression.Lambda<Func<object, object>>(converted, fakeParameter);
            Func<object, object> func;
            try
            {
                func = Util.CachedExpressionCompiler.Process(lambda);
            }
            catch (InvalidOperationException exception)
            {
                // Rethrown as a new InvalidOperationException, with the compile failure kept as
                // the inner exception.
                throw new InvalidOperationException(String.Format(
                            System.Globalization.CultureInfo.CurrentCulture,
                            "ExpressionHelper_InvalidIndexerExpression",
                            expression,
                            parameters[0].Name),
                        exception);
            }

            // The compiled body never reads its argument, so null is passed.
            object indexValue = func(null);
            // Invariant culture keeps the text the same under every culture; a double index 1.5
            // stays "[1.5]" even where the decimal separator is a comma.
            return "[" + Convert.ToString(indexValue, System.Globalization.CultureInfo.InvariantCulture) + "]";
        }

        internal static bool IsSingleArgumentIndexer(Expression expression)
        {
            // Anything other than a call with exactly one argument is rejected.
            var methodExpression = expression as MethodCallExpression;
            if (methodExpression == null || methodExpression.Arguments.Count != 1)
            {
                return false;
            }

            // C# indexers mark their declaring type with a default member, usually "Item". The
            // call matches when its method is the getter of such a default property.
            // List<T>.get_Item and a Dictionary<TKey,TValue> indexer match, while
            // Enumerable.First(source), though it has one argument, does not.
            return methodExpression.Method.DeclaringType
                .GetDefaultMembers()
                .OfType<PropertyInfo>()
                .Any(p => p.GetGetMethod() == methodExpression.Method);
        }
    }

}
