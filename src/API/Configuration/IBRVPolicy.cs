namespace VALNEVIK.Huxley.API.Configuration
{
    using VALNEVIK.Huxley.API.Core.Validation;

    /// <summary>
    /// The business-rule validation policy of one product profile.
    /// </summary>
    public interface IBRVPolicy
    {
        RuleInfo GetRuleInfo(string ruleName, string objectTypeName);
    }
}
