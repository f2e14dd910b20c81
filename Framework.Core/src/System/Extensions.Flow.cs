using System;
using System.Linq;

namespace System
{
    public static partial class Extensions
    {
        /// <summary>
        /// 扩展对象的If语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="predicate"></param>
        /// <param name="action"></param>
        public static T If<T>(this T t, Predicate<T> predicate, Action<T> action) where T : class
        {
            // The class-constrained overloads reject a null target; the struct overload cannot
            // receive null.
            if (t == null)
            {
                throw new ArgumentNullException();
            }

            if (predicate(t))
            {
                action(t);
            }

            return t;
        }

        /// <summary>
        /// 扩展对象的If语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="predicate"></param>
        /// <param name="func"></param>
        public static T If<T>(this T t, Predicate<T> predicate, Func<T, T> func) where T : struct
        {
            // The struct version returns a new value, because a value-type copy cannot be changed
            // in place by an action.
            if (!predicate(t))
            {
                return t;
            }

            return func(t);
        }

        /// <summary>
        /// 扩展对象的If语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="predicate"></param>
        /// <param name="actions"></param>
        public static T If<T>(this T t, Predicate<T> predicate, params Action<T>[] actions) where T : class
        {
            if (t == null)
            {
                throw new ArgumentNullException();
            }

            if (predicate(t))
            {
                foreach (Action<T> action in actions)
                {
                    action(t);
                }
            }

            return t;
        }

        /// <summary>
        /// 执行语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="predicate"></param>
        /// <param name="action"></param>
        public static void While<T>(this T t, Predicate<T> predicate, Action<T> action) where T : class
        {
            // The predicate is checked again before every pass, so the action has to change t or
            // state the predicate reads, or the loop never ends.
            while (predicate(t))
            {
                action(t);
            }
        }

        /// <summary>
        /// 执行语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="predicate"></param>
        /// <param name="actions"></param>
        public static void While<T>(this T t, Predicate<T> predicate, params Action<T>[] actions) where T : class
        {
            // All actions run each pass before the predicate is checked again.
            while (predicate(t))
            {
                foreach (Action<T> action in actions)
                {
                    action(t);
                }
            }
        }

        /// <summary>
        /// 执行语义
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="action"></param>
        public static T Do<T>(this T t, Action<T> action)
        {
            action(t);
            return t;
        }

        #region Switch
        /// <summary>
        /// Holds the switched value and the one action that every matching case runs, each with its
        /// own argument.
        /// </summary>
        public class SwithCase<TCase, TOther>
        {
            public SwithCase(TCase value, Action<TOther> action)
            {
                this.Value = value;
                this.Action = action;
            }

            public TCase Value { get; private set; }

            public Action<TOther> Action { get; private set; }
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="t"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Switch<TCase, TOther>(this TCase t, Action<TOther> action) where TCase : IEquatable<TCase>
        {
            return new SwithCase<TCase, TOther>(t, action);
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TInput"></typeparam>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="t"></param>
        /// <param name="selector"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Switch<TInput, TCase, TOther>(this TInput t, Func<TInput, TCase> selector, Action<TOther> action) where TCase : IEquatable<TCase>
        {
            return new SwithCase<TCase, TOther>(selector(t), action);
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="sc"></param>
        /// <param name="option"></param>
        /// <param name="other"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Case<TCase, TOther>(this SwithCase<TCase, TOther> sc, TCase option, TOther other) where TCase : IEquatable<TCase>
        {
            return Case(sc, option, other, true);
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="sc"></param>
        /// <param name="option"></param>
        /// <param name="other"></param>
        /// <param name="bBreak"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Case<TCase, TOther>(this SwithCase<TCase, TOther> sc, TCase option
            , TOther other, Boolean bBreak) where TCase : IEquatable<TCase>
        {
            // Equality uses IEquatable<TCase>.Equals on the switched value, which throws if that
            // value is null.
            return sc.Case(c => c.Equals(option), other, bBreak);
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="sc"></param>
        /// <param name="predict"></param>
        /// <param name="other"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Case<TCase, TOther>(this SwithCase<TCase, TOther> sc, Predicate<TCase> predict, TOther other) where TCase : IEquatable<TCase>
        {
            return sc.Case(predict, other, true);
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="sc"></param>
        /// <param name="predict"></param>
        /// <param name="other"></param>
        /// <param name="bBreak"></param>
        /// <returns></returns>
        public static SwithCase<TCase, TOther> Case<TCase, TOther>(this SwithCase<TCase, TOther> sc
            , Predicate<TCase> predict, TOther other, Boolean bBreak) where TCase : IEquatable<TCase>
        {
            // A null SwithCase means an earlier case already matched with break, so the rest of
            // the chain, Default included, does nothing.
            if (sc == null)
            {
                return null;
            }

            if (predict(sc.Value))
            {
                sc.Action(other);
                // With bBreak false the chain continues, so later matching cases also run, like a
                // fall-through.
                return bBreak ? null : sc;
            }
            return sc;
        }

        /// <summary>
        /// 扩展Switch语法
        /// </summary>
        /// <typeparam name="TCase"></typeparam>
        /// <typeparam name="TOther"></typeparam>
        /// <param name="sc"></param>
        /// <param name="other"></param>
        public static void Default<TCase, TOther>(this SwithCase<TCase, TOther> sc, TOther other)
        {
            if (sc == null)
            {
                return;
            }
            // Runs only when no earlier case broke the chain.
            sc.Action(other);
        }
        #endregion

        /// <summary>
        /// 扩展In方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        public static Boolean In<T>(this T t, params T[] c)
        {
            // Uses default equality through LINQ Contains; a null params array throws.
            return c.Contains(t);
        }

        /// <summary>
        /// 扩展Range方法(比较相同类型)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="minT"></param>
        /// <param name="maxT"></param>
        /// <returns></returns>
        public static Boolean InRange<T>(this IComparable<T> t, T minT, T maxT)
        {
            // Both bounds are inclusive: 5 is in range for 1..5.
            return t.CompareTo(minT) >= 0 && t.CompareTo(maxT) <= 0;
        }

        /// <summary>
        /// 扩展Range方法(比较.Net兼容类型)
        /// </summary>
        /// <param name="t"></param>
        /// <param name="minT"></param>
        /// <param name="maxT"></param>
        /// <returns></returns>
        public static Boolean InRange(this IComparable t, Object minT, Object maxT)
        {
            // Mixed types, such as an int against a long, throw ArgumentException inside
            // CompareTo.
            return t.CompareTo(minT) >= 0 && t.CompareTo(maxT) <= 0;
        }

        /// <summary>
        /// 扩展ForEach方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// 扩展ForEach方法(索引)
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="action"></param>
        public static void ForEach<T>(this System.Collections.Generic.IEnumerable<T> source, Action<T, int> action)
        {
            int index = 0;
            foreach (T item in source)
            {
                // The index starts at 0 and counts items in enumeration order.
                action(item, index++);
            }
        }
    }
}
