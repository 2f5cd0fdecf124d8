namespace VALNEVIK.Huxley.API.Core.Validation
{
    using System.Collections.Generic;

    /// <summary>
    /// Whether a validation rule applies to an object type, and with which parameters. The
    /// parameterless form is the rule that does not apply.
    /// </summary>
    public class RuleInfo
    {
        public RuleInfo()
            : this(false, new List<RuleParameter>())
        {
        }

        public RuleInfo(bool isDefined, IList<RuleParameter> parameters)
        {
            IsDefined = isDefined;
            Parameters = parameters;
        }

        public bool IsDefined { get; private set; }

        public IList<RuleParameter> Parameters { get; private set; }
    }
}
