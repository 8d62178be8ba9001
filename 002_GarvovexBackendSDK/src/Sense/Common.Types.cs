using System.Collections;
using System.Collections.Generic;

namespace Garvovex.Sense.Common.Types
{
    /// <summary> The two differing values of one property. </summary>
    public interface IPropertyValues
    {
    }

    public class PropertyValues<T> : IPropertyValues
    {
        public PropertyValues(T left, T right)
        {
            Left = left;
            Right = right;
        }

        public T Left { get; private set; }

        public T Right { get; private set; }
    }

    /// <summary>
    /// The differences between two model objects by property path, in the order first found. A
    /// path added again keeps its place and takes the newer values.
    /// </summary>
    public class ModelObjectDiff : IEnumerable<KeyValuePair<string, IPropertyValues>>
    {
        private readonly List<string> _paths = new List<string>();
        private readonly Dictionary<string, IPropertyValues> _values = new Dictionary<string, IPropertyValues>();

        public void Add(string propertyPath, IPropertyValues values)
        {
            if (!_values.ContainsKey(propertyPath))
                _paths.Add(propertyPath);
            _values[propertyPath] = values;
        }

        public IEnumerator<KeyValuePair<string, IPropertyValues>> GetEnumerator()
        {
            foreach (var path in _paths)
                yield return new KeyValuePair<string, IPropertyValues>(path, _values[path]);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
