namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// Codes carried by the Huxley exceptions so that callers can tell failures apart.
    /// </summary>
    public enum ExceptionCodes
    {
        ArgumentNull,
        InvalidOperation,
        ConfigurationMissing,
        ProductProfilePolicyStructureInvalid,
        ServiceTypeNotFound
    }
}
