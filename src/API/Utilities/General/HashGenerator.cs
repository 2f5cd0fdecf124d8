namespace VALNEVIK.Huxley.Utilities.General
{
    /// <summary>
    /// Combines the hash codes of the included values in the order they are included; a null
    /// value counts as 0.
    /// </summary>
    public class HashGenerator
    {
        private int _hash = 17;

        public void Include(object value)
        {
            unchecked
            {
                _hash = (_hash * 31) + (value == null ? 0 : value.GetHashCode());
            }
        }

        public override int GetHashCode()
        {
            return _hash;
        }
    }
}
