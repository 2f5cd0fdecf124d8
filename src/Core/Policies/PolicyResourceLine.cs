using VALNEVIK.Huxley.API.Configuration;

namespace VALNEVIK.Huxley.Core.Policies
{
    /// <summary>
    /// One policy entry as PolicyFactory parses it from its key and value.
    /// </summary>
    internal class PolicyResourceLine : IPolicyResourceLine
    {
        public string ObjectTypeName { get; set; }

        public string PropertyName { get; set; }

        public string RuleName { get; set; }

        public string FullRuleName { get; set; }

        public string ParameterName { get; set; }

        public string ParameterValue { get; set; }
    }
}
