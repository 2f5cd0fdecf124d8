/*
 * Looks up validation rule settings for an object type in a policy resource set and caches each
 * answer. GetRuleInfo reads the ObjectTypeNameMap held by the ResourcePolicy base and keeps the
 * lines whose FullRuleName begins with the requested rule name. It turns their named parameters
 * into a RuleInfo. Every result is stored in a thread-safe cache, including an empty one, so later
 * calls for the same pair skip the scan.
 */
namespace VALNEVIK.Huxley.Core.Configuration
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.API.Core.Validation;
    using VALNEVIK.Huxley.Services.API.Configuration;

    public class BRVPolicy : ResourcePolicy, ISAPIBRVPolicy
    {
        #region Private Fields

        /// <summary>
        /// Keyed by (object type, rule name), the reverse of the GetRuleInfo parameter order.
        /// </summary>
        private readonly ConcurrentDictionary<Tuple<string, string>, RuleInfo> _infoCache
            = new ConcurrentDictionary<Tuple<string, string>, RuleInfo>();

        #endregion Private Fields

        #region Public Constructors

        public BRVPolicy(IPolicyResourceSet brvResourceSet)
            : base(brvResourceSet)
        {
        }

        #endregion Public Constructors

        #region Public Methods

        public RuleInfo GetRuleInfo(string ruleName, string objectTypeName)
        {
            RuleInfo ruleInfo;
            var cacheKey = Tuple.Create(objectTypeName, ruleName);
            if (_infoCache.TryGetValue(cacheKey, out ruleInfo))
            {
                return ruleInfo;
            }

            IEnumerable<IPolicyResourceLine> policyResourceLines;

            if (PolicyResourceSet != null && PolicyResourceSet.ObjectTypeNameMap.TryGetValue(
                    objectTypeName, out policyResourceLines))
            {
                // This is a case-insensitive prefix match, so rule name "Max" selects both
                // "MaxLength" and "maxValue" lines.
                var matchingResources = policyResourceLines.Where(
                    x => x.FullRuleName.StartsWith(ruleName, StringComparison.OrdinalIgnoreCase)).ToList();

                if (matchingResources.Any())
                {
                    var parameters = matchingResources.Where(
                        entry => !string.IsNullOrEmpty(entry.ParameterName)).Select(
                            entry => new RuleParameter()
                            {
                                Name = entry.ParameterName,
                                Value = entry.ParameterValue,
                                Type = typeof(string).Name
                            }).ToList();

                    // Any match marks the rule as found, even when no line carries a parameter
                    // name; every parameter is typed as string.
                    ruleInfo = new RuleInfo(true, parameters);
                }
            }

            // A null resource set, no entry for the type, or no prefix match all end here with a
            // default RuleInfo, which is cached as well.
            ruleInfo = ruleInfo ?? new RuleInfo();
            // Two threads that miss at the same time may each build a result; the indexer keeps
            // whichever writes last.
            _infoCache[cacheKey] = ruleInfo;
            return ruleInfo;
        }

        #endregion Public Methods
    }
}
