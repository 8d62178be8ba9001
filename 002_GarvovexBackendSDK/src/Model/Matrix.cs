/*
 * List of rows, each a List<T>; the params Add overload turns its arguments into one new row, e.g.
 * Add(1, 2, 3) appends [1, 2, 3].
 */
using System.Collections.Generic;
using System.Linq;

namespace Garvovex.Backend.SDK.Model
{
    public class Matrix<T> : List<List<T>>
    {
        public Matrix()
        {
        }

        public Matrix(IEnumerable<List<T>> collection)
            : base(collection)
        {
        }

        public void Add(params T[] items)
        {
            Add(items.ToList());
        }
    }
}
