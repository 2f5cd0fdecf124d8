namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// A named parameter of a validation rule, such as the length of a MaxLength rule.
    /// </summary>
    public class RuleParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }
    }
}
