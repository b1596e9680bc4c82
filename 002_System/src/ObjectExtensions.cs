namespace System
{
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public static class ObjectExtensions
    {
        private class DisplayClassReplacer : ExpressionVisitor
        {
            protected override Expression VisitMember(MemberExpression node)
            {
                var exp = node.Expression as ConstantExpression;
                if (exp != null && exp.Value.GetType().Name.StartsWith("<>c__DisplayClass"))
                {
                    var obj = ((FieldInfo)node.Member).GetValue(exp.Value);
                    return Expression.Constant(obj, node.Type);
                }
                return base.VisitMember(node);
            }
        }

        private static readonly ConcurrentDictionary<string, Delegate> DelegateCache = new ConcurrentDictionary<string, Delegate>();

        // https://stackoverflow.com/questions/6933066/pattern-for-matching-an-array-item-in-a-parsed-javascript-path
        private static readonly Regex ArrayRegex = new Regex(@"^([a-zA-Z_][a-zA-Z_0-9]*)\[(\d+)\]$");

        /// <summary>
        /// Gets the value of a nested property of an object using reflection.
        /// Property names may also include array indices specified using e.g.
        /// the JavaScript syntax like foo[0].bar.
        /// 
        /// <para>
        /// Note that array indices are supported with types implementing IList only.
        /// </para>
        /// </summary>
        public static TProperty GetValueFor<TProperty>(this object model, string propertyName)
        {
            if (model == null)
                return default(TProperty);

            foreach (var part in propertyName.Split(new [] { '.' }))
            {
                if (model == null)
                    return default(TProperty);
                var match = ArrayRegex.Match(part);

                if (match.Success)
                {
                    var name = match.Groups[1].Value;
                    var index = int.Parse(match.Groups[2].Value);
                    model = ((IList)model.GetType().GetProperty(name).GetValue(model))[index];
                    continue;
                }

                model = model.GetType().GetProperty(part).GetValue(model);
            }

            return (TProperty)model;
        }

        /// <summary>
        /// Gets the value of a nested property of an object using
        /// a lambda expression for type-safe property selection
        /// (including lambda bindings to local variables).
        /// </summary>
        public static TProperty GetValueFor<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> expression)
        {
            var key = typeof(TModel).FullName + ".GetValueFor(m => m." + expression.GetExpressionText() + ")";

            Delegate func;
            if (!DelegateCache.TryGetValue(key, out func))
            {
                expression = (Expression<Func<TModel, TProperty>>)new DisplayClassReplacer().Visit(expression);
                func = expression.Compile();
                DelegateCache.TryAdd(key, func);
            }

            return ((Func<TModel, TProperty>)func).Invoke(model);
        }

        /// <summary>
        /// Gets the value of a nested property of an object using
        /// a lambda expression for type-safe property selection
        /// (including lambda bindings to local variables).
        /// </summary>
        public static TProperty GetValueWithNullHandlingFor<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> expression)
        {
            var key = typeof(TModel).FullName + ".GetValueWithNullHandlingFor(m => m." + expression.GetExpressionText() + ")";

            Delegate func;
            if (!DelegateCache.TryGetValue(key, out func))
            {
                expression = (Expression<Func<TModel, TProperty>>)new DisplayClassReplacer().Visit(expression);
                func = expression.CompileWithNullHandling<TModel, TProperty>();
                DelegateCache.TryAdd(key, func);
            }

            return ((Func<TModel, TProperty>)func).Invoke(model);
        }

        /// <summary>
        /// Sets the value of a nested property of an object using
        /// a lambda expression for type-safe property selection
        /// (including lambda bindings to local variables).
        /// </summary>
        public static void SetValue<TModel, TProperty>(this TModel model, Expression<Func<TModel, TProperty>> expression, TProperty value)
        {
            var key = typeof(TModel).FullName + ".SetValue(m => m." + expression.GetExpressionText() + ")";

            Delegate func;
            if (!DelegateCache.TryGetValue(key, out func))
            {
                expression = (Expression<Func<TModel, TProperty>>)new DisplayClassReplacer().Visit(expression);
                var p = expression.Parameters[0];
                var v = Expression.Parameter(typeof(TProperty));
                func = Expression.Lambda<Action<TModel, TProperty>>(Expression.Assign(expression.Body, v), p, v).Compile();
                DelegateCache.TryAdd(key, func);
            }

            ((Action<TModel, TProperty>)func).Invoke(model, value);
        }

        public static TProperty GetValueOrDefault<TModel, TProperty>(this TModel model, Func<TModel, TProperty> valueFunc)
            where TModel : class
        {
            if (model == null)
                return default(TProperty);
            return valueFunc.Invoke(model);
        }

        /// <summary>
        /// Are the two equal, or are they within the values.
        /// </summary>
        /// <typeparam name="T">Any type</typeparam>
        /// <param name="check"></param>
        /// <param name="value"></param>
        /// <param name="values">If value is not found, will check the values params for any matches</param>
        /// <returns></returns>
        public static bool EqualTo<T>(this T check, T value, params T[] values)
        {
            if (values.Length == 0)
            {
                return Equals(check, value);
            }
            return Equals(check, value) || values.Any(t => Equals(check, t));
        }

        /// <summary>
        /// If the first value is found within the remaining values as params then it will return null instead.
        /// </summary>
        /// <typeparam name="T">Any struct</typeparam>
        /// <param name="t">The check</param>
        /// <param name="values">If not found then if not found, will return nothing</param>
        /// <returns>The Value if not found, null if it is</returns>
        public static T? NullIf<T>(this T t, params T[] values) where T : struct
        {
            return values.Any(v => Equals(t, v)) ? null : new T?(t);
        }

        /// <summary>
        /// If the value is default for the type, returns null.
        /// </summary>
        /// <typeparam name="T">The struct</typeparam>
        /// <param name="t">The value</param>
        /// <returns>Null if the type is default</returns>
        public static T? NullIfDefault<T>(this T t) where T : struct
        {
            return Equals(t, default(T)) ? null : new T?(t);
        }

        /// <summary>
        /// If the value is default for the type, returns null.
        /// </summary>
        /// <typeparam name="T">The struct</typeparam>
        /// <param name="t">The value</param>
        /// <returns>Null if the type is default</returns>
        public static T? NullIfDefault<T>(this T? t) where T : struct
        {
            return Equals(t, default(T)) ? null : t;
        }

        /// <summary>
        /// Provides a default value if there is no value available
        /// ANOTHER TIP. If you pass in a primitive value type, it will convert into an object. This will
        /// cause some unintenional problems. EG.
        ///
        /// int? idOrNull = null;
        /// var id = idOrNull.GetValueOrDefault(1);
        /// var val = id != null;
        ///
        /// As 1 will convert to object, and that object will be not null.
        /// 
        /// So....
        /// Why will this not work
        /// int? idOrNull = null;
        /// var id = idOrNull.GetValueOrDefault(1);
        /// var val = id.GetValueOrDefault() == 0;
        /// 
        /// Because id is typeof object and .GetValueOrDefault()
        /// is looking for T or T?
        /// (https://stackoverflow.com/questions/1023038/forcing-nullable-parameters-to-be-null)
        /// </summary>
        /// <typeparam name="T"> the value type to operate on</typeparam>
        /// <param name="t"> value type instance itself, this is unchangeable</param>
        /// <param name="value"> the value to return if t.HasValue fails</param>
        /// <returns></returns>
        public static object Default<T>(this T? t, object value) where T : struct
        {
            return !t.HasValue ? value : t.Value;
        }

        /// <summary>
        /// If there is no value, returns the value passed
        /// </summary>
        /// <typeparam name="T">A value</typeparam>
        /// <param name="t">The nullable value</param>
        /// <param name="value">The value to return if no value</param>
        /// <returns>Either the value, or the value passed</returns>
        public static T Default<T>(this T? t, T value) where T : struct
        {
            return !t.HasValue ? value : t.Value;
        }

        public static object GetNestedPropertyValue(this object model, string propertyPath)
        {
            PropertyInfo property;
            return model.GetNestedPropertyValue(propertyPath, out property);
        }

        public static object GetNestedPropertyValue(this object model, string propertyPath, out PropertyInfo propertyInfo)
        {
            if (propertyPath == null || model == null)
            {
                propertyInfo = null;
                return null;
            }

            var properties = model.GetType().GetPropertiesFromPath(propertyPath).ToArray();
            propertyInfo = properties[properties.Length - 1];

            foreach (var property in properties)
            {
                if (model == null) return null;
                model = property.GetValue(model);
            }

            return model;
        }

        public static string ToUpperCaseString(this object obj)
        {
            return obj?.ToString().ToUpper();
        }

        public static string ToLowerCaseString(this object obj)
        {
            return obj?.ToString().ToLower();
        }

        public static bool IsNull(this object obj)
        {
            return obj == null;
        }

        public static Tout CheckNull<Tin, Tout>(this Tin t, Func<Tin, Tout> whenNotNull) where Tin : class
        {
            return t != null ? whenNotNull.Invoke(t) : default(Tout);
        }

        public static Tout CheckNull<Tin, Tout>(this Tin t, Func<Tin, Tout> whenNotNull, Tout whenNull)
            where Tin : class
        {
            return t != null ? whenNotNull.Invoke(t) : whenNull;
        }

        public static IDictionary<string, string> ToKeyValue(this object metaToken, JsonSerializer serializer)
        {
            if (metaToken == null)
                return null;

            var token = metaToken as JToken;
            if (token == null)
                return ToKeyValue(JObject.FromObject(metaToken, serializer), serializer);

            if (token.HasValues)
            {
                var content = new Dictionary<string, string>();
                foreach (var child in token.Children().ToList())
                {
                    var childContent = child.ToKeyValue(serializer);
                    if (childContent != null)
                        content = content.Concat(childContent)
                                .ToDictionary(value => value.Key, value => value.Value);
                }

                return content;
            }

            var jValue = token as JValue;

            if (jValue?.Value == null)
                return null;

            var text = jValue.Type == JTokenType.Date ? jValue?.ToString("o", System.Globalization.CultureInfo.InvariantCulture) : jValue?.ToString(System.Globalization.CultureInfo.InvariantCulture);

            return new Dictionary<string, string> { { token.Path, text } };
        }
    }
}
