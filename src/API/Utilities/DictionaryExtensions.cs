namespace VALNEVIK.Huxley.Utilities
{
    using System.Collections.Generic;

    public static class DictionaryExtensions
    {
        /// <summary>
        /// Looks the key up through the dictionary itself, so its own comparer decides the match;
        /// default(TValue) when nothing matches.
        /// </summary>
        public static TValue GetValueElseDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            TValue value;
            return dictionary.TryGetValue(key, out value) ? value : default(TValue);
        }
    }
}
