/*
 * LINQ-style extension methods in the SLinq namespace. All except Foreach and RandomDraw are
 * iterator methods, so nothing runs until the result is enumerated, and then they pull items from
 * the source one at a time. RandomDraw and Shuffle share _rnd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SLinq
{
    public static class Enumerable
    {
        /// <summary>
        /// Made on the first RandomDraw and shared by every later draw.
        /// </summary>
        public static System.Random _rnd;

        public static void Foreach<T>(this IEnumerable<T> that, Action<T> action)
        {
            foreach (T current in that)
                action(current);
        }

        /// <summary>
        /// Takes one item at random out of the list and returns it.
        /// </summary>
        public static T RandomDraw<T>(this List<T> that)
        {
            if (_rnd == null)
                _rnd = new System.Random();
            // Next(Count) gives 0 to Count - 1. On an empty list it gives 0, and the indexer then
            // throws.
            int index = _rnd.Next(that.Count);
            T result = that[index];
            that.RemoveAt(index);
            return result;
        }

        public static IEnumerable<TResult> SelectMany<TSource, TResult>(this IEnumerable<TSource> that, Func<TSource, IEnumerable<TResult>> select)
        {
            foreach (TSource current in that)
                foreach (TResult result in select(current))
                    yield return result;
        }

        public static IEnumerable<TResult> Select<TSource, TResult>(this IEnumerable<TSource> that, Func<TSource, TResult> select)
        {
            foreach (TSource current in that)
                yield return select(current);
        }

        public static IEnumerable<TSource> Where<TSource>(this IEnumerable<TSource> that, Func<TSource, bool> predicate)
        {
            foreach (TSource current in that)
                if (predicate(current))
                    yield return current;
        }

        public static IEnumerable<T> Shuffle<T>(this IEnumerable<T> that)
        {
            // The source is copied first, so drawing from the copy leaves the source untouched,
            // and each item comes out once in random order.
            List<T> list = that.ToList<T>();

            while (list.Count > 0)
            {
                yield return list.RandomDraw();
            }
        }

        public static IEnumerable<T> Take<T>(this IEnumerable<T> that, int amount)
        {
            int i = 0;

            if (amount <= 0)
                yield break;

            foreach (T current in that)
            {
                i++;

                yield return current;

                // The check after the yield stops right after the amount-th item, without pulling
                // another item from the source.
                if (i >= amount)
                    yield break;
            }
        }

        public static IEnumerable<T> TakeWhile<T>(this IEnumerable<T> that, Func<T, bool> condition)
        {
            foreach (T current in that)
            {
                if (!condition(current))
                    yield break;

                yield return current;
            }
        }

        public static IEnumerable<T> SkipWhile<T>(this IEnumerable<T> that, Func<T, bool> condition)
        {
            bool yield = false;

            foreach (T current in that)
            {
                // Once the condition fails, every later item is yielded: for 1, 5, 2 with x < 3
                // the result is 5, 2.
                if (!condition(current))
                    yield = true;

                if (yield)
                    yield return current;
            }
        }

        public static IEnumerable<T> Skip<T>(this IEnumerable<T> that, int amount)
        {
            int i = 0;

            foreach (T current in that)
            {
                // A zero or negative amount yields every item.
                if (i >= amount)
                    yield return current;

                i++;
            }
        }

        public static IEnumerable<T> Concat<T>(this IEnumerable<T> that, params IEnumerable<T>[] others)
        {
            foreach (T current in that)
                yield return current;

            foreach (IEnumerable<T> other in others)
                foreach (T current in other)
                    yield return current;
        }

        public static IEnumerable<TResult> Cast<TResult>(this IEnumerable that)
        {
            IEnumerator enumerator = that.GetEnumerator();

            while (enumerator.MoveNext())
            {
                // Each item is cast as it is reached, so a wrong type throws InvalidCastException
                // during enumeration, not at the call.
                yield return (TResult)enumerator.Current;
            }

            yield break;
        }
    }
}
