/*
 * Builds policy resource sets for each product code and compliance region from resources embedded
 * in this assembly. The static constructor indexes every manifest resource under the policies
 * namespace by a key parsed from its name. GetBRVPolicy caches one set per product code and
 * region. It builds that set by merging up to three matching resource managers in the order
 * global, region-only, then product-and-region, so more specific entries overwrite earlier ones.
 * Each merged key is then parsed into a policy line. When no resources match, the result is an
 * empty set; a malformed key throws HuxleyApplicationException.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.Core.Policies
{
    public static class PolicyFactory
    {
        /// <summary>
        /// This name segment is skipped when resource names are parsed into keys.
        /// </summary>
        internal const string BrvPolicy = "BRVPOLICY";
        const string NamespaceString = "VALNEVIK.Huxley.Core.Policies.";
        /// <summary>
        /// Filled only in the static constructor. Add throws if two resource names parse to the
        /// same key, and that failure breaks type initialisation.
        /// </summary>
        static readonly Dictionary<PolicyKey, ResourceManager> PolicyDictionary;
        /// <summary>
        /// Cache of built sets per product code and region, shared across threads.
        /// </summary>
        static readonly ConcurrentDictionary<PolicyKey, IPolicyResourceSet> ProductProfilePolicies;

        static PolicyFactory()
        {
            ProductProfilePolicies = new ConcurrentDictionary<PolicyKey, IPolicyResourceSet>();
            var assembly = typeof(PolicyFactory).Assembly;
            var resourceNames = assembly.GetManifestResourceNames().Where(n => n.StartsWith(NamespaceString));

            PolicyDictionary = new Dictionary<PolicyKey, ResourceManager>();
            foreach (var name in resourceNames)
            {
                // Removes the namespace prefix and the last extension, drops underscores, then
                // splits on dots and reverses the parts. For example, "A.B.resources" gives [B,
                // A]. Because later parts override earlier ones in Parse, a region or product part
                // nearer the start of the name wins.
                var parameters = Path.GetFileNameWithoutExtension(name.Replace(NamespaceString, string.Empty))
                    .Replace("_", string.Empty)
                    .Split('.')
                    .Reverse()
                    .ToArray();

                var key = PolicyKey.Parse(parameters);

                // ResourceManager expects a base name without the .resources extension, so the
                // last extension is stripped from the full manifest name.
                var manager = new ResourceManager(Path.GetFileNameWithoutExtension(name), assembly);

                PolicyDictionary.Add(key, manager);
            }
        }

        public static IPolicyResourceSet GetBRVPolicy(IProductProfile productProfile)
        {
            if (productProfile == null)
            {
                throw new ArgumentNullException("productProfile");
            }

            var key = new PolicyKey(productProfile.ProductCode, productProfile.ComplianceRegion);

            // GetOrAdd may run the factory more than once under contention, but only one result is
            // stored. Because the lambda uses productProfile rather than the key, the cached set
            // keeps the profile of whichever call stored it.
            return ProductProfilePolicies.GetOrAdd(key, pc => GetPolicyResourceSet(productProfile));
        }

        internal static IPolicyResourceSet GetPolicyResourceSet(IProductProfile productProfile)
        {
            var resourceEntries = new Dictionary<string, string>();
            var managers = GetResourceManagers(productProfile).ToList();
            // With no matching managers the method still returns a set, with no lines.
            if (!managers.Any())
            {
                return BuildResourceSetFromResourceEntries(productProfile, resourceEntries);
            }
            // Dictionary keys are unique, so each SingleOrDefault finds at most one match. A
            // missing match returns a default pair whose Value is null, which the checks below
            // test.
            var globalModifiers = managers.SingleOrDefault(r => r.Key.ProductCode == ProductCode.None && r.Key.Region == ComplianceRegion.None);
            // The profile's region must not be None here, otherwise this would select the global
            // manager a second time. The product match below likewise requires a product code
            // other than None.
            var regionOnlyModifiers = managers.SingleOrDefault(r => r.Key.ProductCode == ProductCode.None && r.Key.Region == productProfile.ComplianceRegion && productProfile.ComplianceRegion != ComplianceRegion.None);
            var productAndRegionModifiers = managers.SingleOrDefault(r => r.Key.ProductCode == productProfile.ProductCode
                                                                  && productProfile.ProductCode != ProductCode.None
                                                                  && r.Key.Region == productProfile.ComplianceRegion);


            // Merge order sets precedence: each merge overwrites values that an earlier, less
            // specific manager supplied for the same key.
            if (globalModifiers.Value != null)
            {
                MergeResourceEntries(globalModifiers.Value, resourceEntries);
            }

            if (regionOnlyModifiers.Value != null)
            {
                MergeResourceEntries(regionOnlyModifiers.Value, resourceEntries);
            }

            if (productAndRegionModifiers.Value != null)
            {
                MergeResourceEntries(productAndRegionModifiers.Value, resourceEntries);
            }

            return BuildResourceSetFromResourceEntries(productProfile, resourceEntries);
        }

        internal static IPolicyResourceSet BuildResourceSetFromResourceEntries(IProductProfile productProfile, Dictionary<string, string> entries)
        {
            var allLines = new List<IPolicyResourceLine>();
            var typeRuleSeparator = new [] { '_' };
            var ruleSeparator = new [] { '@' };

            foreach (var entry in entries)
            {
                var line = new PolicyResourceLine();
                // Keys take the form Type_Property_Rule with an optional @Parameter. "A_B_C@D"
                // gives type A, property B, rule C and parameter D. Because each split is limited
                // to two parts, "A_B_C_D" gives the rule "C_D".
                var typeRulePair = entry.Key.Split(typeRuleSeparator, 2, StringSplitOptions.RemoveEmptyEntries);
                if(typeRulePair.Length < 2)
                {
                    var message = "PolicyFactory encountered invalid typeRulePair: " + entry.Key;
                    throw new HuxleyApplicationException(ExceptionCodes.ProductProfilePolicyStructureInvalid, message);
                }
                line.ObjectTypeName = typeRulePair[0];

                var propRulePair = typeRulePair[1].Split(typeRuleSeparator, 2, StringSplitOptions.RemoveEmptyEntries);
                if(propRulePair.Length < 2)
                {
                    var message = "PolicyFactory encountered invalid propRulePair: " + typeRulePair[1];
                    throw new HuxleyApplicationException(ExceptionCodes.ProductProfilePolicyStructureInvalid, message);
                }
                line.PropertyName = propRulePair[0];

                var ruleParamPair = propRulePair[1].Split(ruleSeparator, 2, StringSplitOptions.RemoveEmptyEntries);
                if(ruleParamPair.Length < 1)
                {
                    var message = "PolicyFactory encountered invalid ruleParamPair: " + propRulePair[1];
                    throw new HuxleyApplicationException(ExceptionCodes.ProductProfilePolicyStructureInvalid, message);
                }
                line.RuleName = ruleParamPair[0];
                line.FullRuleName = line.PropertyName + "_" + line.RuleName;

                // The resource value is kept only when the key names a parameter. A key with no @
                // part yields a line that has a rule name but no parameter.
                if (ruleParamPair.Length > 1)
                {
                    // we do not validate string values, since some policy values are stored as strings, e.g. CompanyAddress
                    line.ParameterName = ruleParamPair[1];
                    line.ParameterValue = entry.Value;
                }

                allLines.Add(line);
            }
                
            return new PolicyResourceSet(productProfile, allLines);
        }

        internal static void MergeResourceEntries(ResourceManager manager, IDictionary<string, string> entries)
        {
            if (manager != null && entries != null)
            {
                // Reads the set for the current culture and falls back to parent cultures.
                // Assigning by key overwrites existing entries, which is what lets later managers
                // take precedence.
                var resourceSet = manager.GetResourceSet(CultureInfo.CurrentCulture, true, true);
                if (resourceSet != null)
                    foreach (DictionaryEntry entry in resourceSet.Cast<DictionaryEntry>())
                    {
                        entries[entry.Key.ToString()] = entry.Value.ToString();
                    }
            }
        }

        internal static IEnumerable<KeyValuePair<PolicyKey, ResourceManager>> GetResourceManagers(IProductProfile productProfile)
        {
            // A manager qualifies when its region is the profile's region or None and its product
            // code is the profile's or None, so up to four keys can match.
            return PolicyDictionary.Where(d => (d.Key.Region == productProfile.ComplianceRegion ||
                                                d.Key.Region == ComplianceRegion.None)
                                                && (d.Key.ProductCode == productProfile.ProductCode
                                                    || d.Key.ProductCode == ProductCode.None));
        }

        /// <summary>
        /// Parses without regard to case and returns defaultValue when parsing fails. Enum.TryParse
        /// also accepts numeric text, so an undefined number still parses.
        /// </summary>
        internal static T ToEnum<T>(this string stringToParse, T defaultValue) where T : struct
        {
            T output;
            return (!Enum.TryParse(stringToParse, true, out output)) ? defaultValue : output;
        }

        internal struct PolicyKey
        {
            public ProductCode ProductCode;
            public ComplianceRegion Region;

            public PolicyKey(ProductCode productCode, ComplianceRegion region)
            {
                ProductCode = productCode;
                Region = region;
            }

            public static PolicyKey Parse(ProductCode productCode, ComplianceRegion region)
            {
                return new PolicyKey
                {
                    ProductCode = productCode,
                    Region = region,
                };
            }

            public static PolicyKey Parse(string[] keyParts)
            {
                var region = ComplianceRegion.None;
                var productCode = ProductCode.None;

                foreach (var part in keyParts)
                {
                    var partName = part.ToUpper();

                    if (string.CompareOrdinal(BrvPolicy, partName) == 0)
                    {
                        /* don't attempt to validate the BRVPOLICY string - no fictional default for the Enum type */
                        continue;
                    }
                    int productCodeAsInteger;
                    // Numeric parts become product codes and all other parts become regions. An
                    // unrecognised region name falls back to None.
                    if (Int32.TryParse(partName, out productCodeAsInteger))
                    {
                        productCode = productCodeAsInteger.ToString(CultureInfo.InvariantCulture)
                            .ToEnum(ProductCode.None);
                    }
                    else
                    {
                        region = partName.ToEnum(ComplianceRegion.None);
                    }
                }
                return new PolicyKey
                {
                    ProductCode = productCode,
                    Region = region
                };
            }
        }
    }
}
