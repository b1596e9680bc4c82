using System;
namespace System
{
    public static class BooleanExtensions
    {
        public static T Then<T>(this bool check, T whenTrue)
        {
            if (check)
                return whenTrue;

            return default(T);
        }

        public static T Then<T>(this bool check, T whenTrue, T whenFalse)
        {
            if (check)
                return whenTrue;

            return whenFalse;
        }

        public static object Then(this bool check, object whenTrue)
        {
            if (check)
                return whenTrue;

            return null;
        }

        public static object Then(this bool check, object whenTrue, object whenFalse)
        {
            if (check)
                return whenTrue;

            return whenFalse;
        }

        public static object Then(this bool check, Func<object> whenTrue, Func<object> whenFalse)
        {
            if (check)
                return whenTrue.Invoke();

            return whenFalse.Invoke();
        }

        public static object Then<TParam>(this bool check, TParam param, Func<TParam, object> whenTrue, Func<TParam, object> whenFalse)
        {
            if (check)
                return whenTrue.Invoke(param);

            return whenFalse.Invoke(param);
        }

        /// <summary>
        /// IT'S AND NOT &&. IT DOES NOT OPERATE IN THE SAME WAY AND SHOULD NOT BE USED AS A REPLACEMENT. This will give the same result as &, but fixes any nullable value checking. For instance, be using a.And(b.GetValueOrDefault()), when `b` is null it returns false rather than null
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool And(this bool a, bool b)
        {
            return a & b;
        }

        /// <summary>
        /// IT'S OR NOT ||. IT DOES NOT OPERATE IN THE SAME WAY AND SHOULD NOT BE USED AS A REPLACEMENT. This will give the same result as |, but fixes any nullable value checking. For instance, be using a.Or(b.GetValueOrDefault()), when `b` is null it returns `a` rather than null
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool Or(this bool a, bool b)
        {
            return a | b;
        }
    }
}
