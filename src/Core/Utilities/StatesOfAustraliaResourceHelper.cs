/*
 * Converts between Australian state codes and names. TryMapToAustralianStateCode uses a fixed
 * in-code table of abbreviations and full names. The Get and IsStateValid methods instead use the
 * StatesOfAustralia string resources, read once for the invariant culture and turned on first use
 * into two lookups: code to name and name to code. Both resource lookups key on trimmed,
 * upper-cased text, so callers may pass any case or padding. Blank input returns null without
 * loading anything.
 */
namespace VALNEVIK.Huxley.Core.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using VALNEVIK.Huxley.Core.Resources;

    using System.Globalization;
    using System.Linq;

    public static class StatesOfAustraliaResourceHelper
    {
        /// <summary>
        /// Filled on the first read of ValidStatesOfAustralia without locking; concurrent first
        /// reads may each build a list, and one of them is kept.
        /// </summary>
        private static List<string> _validStatesOfAustralia;

        #region Constants

        private const string VictoriaCode = "VIC";
        private const string QueenslandCode = "QLD";
        private const string NewSouthWalesCode = "NSW";
        private const string AustralianAntarcticTerritoryCode = "AAT";
        private const string WesternAustraliaCode = "WA";
        private const string NorthernTerritoryCode = "NT";
        private const string SouthAustraliaCode = "SA";
        private const string TasmaniaCode = "TAS";
        private const string AustralianCapitalTerritoryCode = "ACT";
        /// <summary>
        /// The table is case-insensitive, so "vic", "VIC" and "Victoria" all reach "VIC". Each
        /// target code also appears as a key, so passing a code returns that same code.
        /// </summary>
        private static readonly IDictionary<string, string> AustralianStateMappings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) 
                                                                                                 {
                                                                                                     {"Vic", VictoriaCode},
                                                                                                     {"Victoria", VictoriaCode},
                                                                                                     {"Qld", QueenslandCode},
                                                                                                     {"Queensland", QueenslandCode},
                                                                                                     {"Act", AustralianCapitalTerritoryCode},
                                                                                                     {"Australian capital territory", AustralianCapitalTerritoryCode},
                                                                                                     {"Nsw", NewSouthWalesCode},
                                                                                                     {"New south wales", NewSouthWalesCode},
                                                                                                     {"Sa", SouthAustraliaCode},
                                                                                                     {"South australia", SouthAustraliaCode},
                                                                                                     {"Wa", WesternAustraliaCode},
                                                                                                     {"Western Australia", WesternAustraliaCode},
                                                                                                     {"Nt", NorthernTerritoryCode},
                                                                                                     {"Northern Territory", NorthernTerritoryCode},
                                                                                                     {"Tas", TasmaniaCode},
                                                                                                     {"Tasmania", TasmaniaCode},
                                                                                                     {"Aat", AustralianAntarcticTerritoryCode},
                                                                                                     {
                                                                                                         "Australian antarctic territory",
                                                                                                         AustralianAntarcticTerritoryCode
                                                                                                     }
                                                                                                 };

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Lazy uses its default thread-safe mode: the resources are read once, and an exception
        /// from the factory is cached and rethrown on every later access.
        /// </summary>
        private static readonly Lazy<List<DictionaryEntry>> ResourceDictionary =
            new Lazy<List<DictionaryEntry>>(GetResourceDictionary);

        /// <summary>
        /// Maps code to name, keyed by the trimmed, upper-cased resource key; the value is the
        /// resource text as stored.
        /// </summary>
        private static readonly Lazy<IDictionary<string, string>> StatesOfAustralia =
            new Lazy<IDictionary<string, string>>(GetStatesOfAustralia);

        /// <summary>
        /// Maps name to code, keyed by the trimmed, upper-cased resource value; the value is the
        /// resource key in its stored casing, not upper-cased.
        /// </summary>
        private static readonly Lazy<IDictionary<string, string>> StatesOfAustraliaByName =
            new Lazy<IDictionary<string, string>>(GetStatesOfAustraliaByName);

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Unlike the resource lookups, this input is neither trimmed nor null-checked. " New South
        /// Wales" is not matched and comes back unchanged, as does unknown text such as "Sydney". A
        /// null key makes the dictionary throw ArgumentNullException.
        /// </summary>
        public static string TryMapToAustralianStateCode(string stateName)
        {
            if (AustralianStateMappings.ContainsKey(stateName))
            {
                return AustralianStateMappings[stateName];
            }

            return stateName;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Loads the invariant-culture resource set, creating it if it is not yet loaded; OfType
        /// keeps only the DictionaryEntry items.
        /// </summary>
        private static List<DictionaryEntry> GetResourceDictionary()
        {
            return
                VALNEVIK.Huxley.Core.Resources.StatesOfAustralia.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).OfType<DictionaryEntry>().
                    ToList();
        }

        private static IDictionary<string, string> GetStatesOfAustralia()
        {
            // ToDictionary throws if two keys become equal after trimming and upper-casing, for
            // example "Vic" and "VIC".
            return ResourceDictionary.Value.ToDictionary(a => a.Key.ToString().Trim().ToUpperInvariant(), a => a.Value.ToString());
        }

        private static IDictionary<string, string> GetStatesOfAustraliaByName()
        {
            // This likewise throws if two resources share a name after normalising, and the cached
            // Lazy exception then fails every name lookup.
            return ResourceDictionary.Value.ToDictionary(a => a.Value.ToString().Trim().ToUpperInvariant(), a => a.Key.ToString());
        }

        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Gets the valid states of australia.
        /// </summary>
        public static List<string> ValidStatesOfAustralia => _validStatesOfAustralia ?? (_validStatesOfAustralia = StatesOfAustraliaByName.Value.Values.ToList());

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Gets the states of australia code.
        /// </summary>
        /// <param name="statesOfAustraliaName">Name of the states of australia.</param>
        /// <returns>Code string, or null if key does not exist</returns>
        public static string GetStatesOfAustraliaCode(string statesOfAustraliaName)
        {
            // Null, empty and whitespace input return null before the resources are loaded.
            if (string.IsNullOrWhiteSpace(statesOfAustraliaName))
            {
                return null;
            }

            // Normalised the same way as the dictionary keys: " victoria " becomes "VICTORIA".
            string trimmed = statesOfAustraliaName.Trim().ToUpperInvariant();

            string resource;
            if (!StatesOfAustraliaByName.Value.TryGetValue(trimmed, out resource))
            {
                return null;
            }

            // Returns the resource key in its stored casing.
            return resource;
        }

        /// <summary>
        /// Gets the states of australia name.
        /// </summary>
        /// <param name="statesOfAustraliaCode">Code string, or null if key does not exist</param>
        /// <returns>StatesOfAustralia name</returns>
        public static string GetStatesOfAustraliaName(string statesOfAustraliaCode)
        {
            if (string.IsNullOrWhiteSpace(statesOfAustraliaCode))
            {
                return null;
            }

            // The code lookup mirrors the name lookup: " vic " becomes "VIC" and is matched
            // against the upper-cased resource keys.
            string trimmed = statesOfAustraliaCode.Trim().ToUpperInvariant();

            string resource;
            if (StatesOfAustralia.Value.TryGetValue(trimmed, out resource))
            {
                return resource;
            }

            return null;
        }

        /// <summary>
        /// Gets a value indicating whether the state name or code is valid.
        /// </summary>
        /// <param name="state">StatesOfAustralia name or code to check</param>
        /// <returns>True is the name or code is valid</returns>
        public static bool IsStateValid(string state)
        {
            // Tries the input as a code first, then as a name, and either hit counts. Blank input
            // fails both because each lookup returns null for it.
            if (!string.IsNullOrWhiteSpace(GetStatesOfAustraliaName(state)))
            {
                return true;
            }

            if (!string.IsNullOrWhiteSpace(GetStatesOfAustraliaCode(state)))
            {
                return true;
            }

            return false;
        }

        #endregion Public Methods
    }
}
