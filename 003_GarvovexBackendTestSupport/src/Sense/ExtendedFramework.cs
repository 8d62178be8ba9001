namespace Garvovex.Sense.ExtendedFramework.Extensions
{
    public static class GenericExtensions
    {
        /// <summary> Equal by the type's own Equals; two nulls are equivalent, one null is not. </summary>
        public static bool Equivalent<T>(T x, T y)
        {
            return ReferenceEquals(x, y) || x != null && y != null && x.Equals(y);
        }
    }
}
