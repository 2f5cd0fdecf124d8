namespace VALNEVIK.Huxley.Core.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using VALNEVIK.Huxley.Core.Resources;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Maps country names and codes from the Countries resource, which is keyed by code with the
    /// name as the value.
    /// </summary>
    public static class CountryResourceHelper
    {
        /// <summary>
        /// Used as the default name; it must exist as a value in the Countries resource for the
        /// default to resolve.
        /// </summary>
        public const string Australia = "Australia";

        private static List<string> _validCountryNames;

        private static List<DictionaryEntry> GetResourceDictionary()
        {
            return
                VALNEVIK.Huxley.Core.Resources.Countries.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).OfType<DictionaryEntry>().
                    ToList();
        }

        private static IDictionary<string, string> GetCountries()
        {
            // Code to name, keyed by the trimmed, upper-cased code.
            return ResourceDictionary.Value.ToDictionary(a => a.Key.ToString().Trim().ToUpperInvariant(), a => a.Value.ToString());
        }

        private static IDictionary<string, string> GetCountriesByName()
        {
            // Grouping by name lets several codes share one name without ToDictionary throwing.
            // The first code in resource order is returned for that name.
            return ResourceDictionary.Value.GroupBy(a => a.Value.ToString()).ToDictionary(
                a => a.Key.Trim().ToUpperInvariant(),
                a => a.First().Key.ToString());
        }

        private static readonly Lazy<List<DictionaryEntry>> ResourceDictionary =
            new Lazy<List<DictionaryEntry>>(GetResourceDictionary);

        private static readonly Lazy<IDictionary<string, string>> Countries = new Lazy<IDictionary<string, string>>(GetCountries);

        private static readonly Lazy<IDictionary<string, string>> CountriesByName =
            new Lazy<IDictionary<string, string>>(GetCountriesByName);

        /// <summary>
        /// Gets the valid country names.
        /// </summary>
        public static List<string> ValidCountryNames => _validCountryNames ?? (_validCountryNames = Countries.Value.Values.ToList());


        /// <summary>
        /// Gets the country code.
        /// </summary>
        /// <param name="countryName">Name of the country.</param>
        /// <returns>Code string, or null if key does not exist</returns>
        public static string GetCountryCode(string countryName)
        {
            if (string.IsNullOrWhiteSpace(countryName))
            {
                return null;
            }

            string trimmed = countryName.Trim().ToUpperInvariant();

            string resource;
            if (!CountriesByName.Value.TryGetValue(trimmed, out resource))
            {
                return null;
            }

            return resource;
        }

        /// <summary>
        /// Gets the country code. If the input countryName is null, adopt Australia as default country name.
        /// </summary>
        /// <param name="countryName">Name of the country.</param>
        /// <returns>Code string, or null if key does not exist</returns>
        public static string GetCountryCodeOrDefault(string countryName)
        {
            // Only blank input falls back to Australia. An unknown non-blank name still returns
            // null.
            if (string.IsNullOrWhiteSpace(countryName))
            {
                return GetCountryCode(Australia);
            }
            return GetCountryCode(countryName);
        }

        /// <summary>
        /// Gets the country name.
        /// </summary>
        /// <param name="countryCode">Code string, or null if key does not exist</param>
        /// <returns>Country name</returns>
        public static string GetCountryName(string countryCode)
        {
            if (string.IsNullOrWhiteSpace(countryCode))
            {
                return null;
            }

            string trimmed = countryCode.Trim().ToUpperInvariant();

            string resource;
            if (Countries.Value.TryGetValue(trimmed, out resource))
            {
                return resource;
            }

            return null;
        }

        /// <summary>
        /// Gets a value indicating whether the country name or code is valid.
        /// </summary>
        /// <param name="country">Country name or code to check</param>
        /// <returns>True is the name or code is valid</returns>
        public static bool IsCountryValid(string country)
        {
            // Accepts either form: it tries the input as a name first, then as a code. Blank input
            // returns false.
            if (!string.IsNullOrWhiteSpace(GetCountryCode(country)))
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(GetCountryName(country)))
            {
                return true;
            }

            return false;
        }
    }
}
