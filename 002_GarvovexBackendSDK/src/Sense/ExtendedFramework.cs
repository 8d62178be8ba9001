using System;
using System.Collections.Generic;
using System.Linq;
using Garvovex.Sense.ExtendedFramework.Extensions.Support;

namespace Garvovex.Sense.ExtendedFramework
{
    public static class DateTimeUtilities
    {
        /// <summary> The earliest date a SQL datetime column holds. </summary>
        public static readonly DateTime SQLMinValue = new DateTime(1753, 1, 1);
    }
}

namespace Garvovex.Sense.ExtendedFramework.Attributes
{
    /// <summary> Marks a property that the condensed form of the model also carries. </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class InCondensedAttribute : Attribute
    {
    }
}

namespace Garvovex.Sense.ExtendedFramework.Extensions.Support
{
    /// <summary> One row of a full outer join; the side without a match is default. </summary>
    public class JoinPair<TLeft, TRight>
    {
        public JoinPair(TLeft left, TRight right)
        {
            Left = left;
            Right = right;
        }

        public TLeft Left { get; private set; }

        public TRight Right { get; private set; }
    }
}

namespace Garvovex.Sense.ExtendedFramework.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Pairs every left item with each right item of the same key, and an item with no match
        /// on the other side with default: left order first, then the unmatched right items.
        /// </summary>
        public static IEnumerable<JoinPair<T, T>> FullOuterJoin<T, TKey>(this IEnumerable<T> left, IEnumerable<T> right, Func<T, TKey> key)
        {
            var rightItems = right.ToList();
            var rightByKey = rightItems.ToLookup(key);
            var leftKeys = new HashSet<TKey>();
            foreach (var item in left)
            {
                var itemKey = key(item);
                leftKeys.Add(itemKey);
                if (rightByKey.Contains(itemKey))
                    foreach (var match in rightByKey[itemKey])
                        yield return new JoinPair<T, T>(item, match);
                else
                    yield return new JoinPair<T, T>(item, default(T));
            }
            foreach (var item in rightItems.Where(x => !leftKeys.Contains(key(x))))
                yield return new JoinPair<T, T>(default(T), item);
        }
    }
}
