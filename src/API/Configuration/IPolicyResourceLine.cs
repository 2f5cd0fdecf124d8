namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// One policy entry, read from a key in the form ObjectType_Property_Rule[@Parameter].
    /// </summary>
    public interface IPolicyResourceLine
    {
        string ObjectTypeName { get; }

        string PropertyName { get; }

        string RuleName { get; }

        string FullRuleName { get; }

        string ParameterName { get; }

        string ParameterValue { get; }
    }
}
