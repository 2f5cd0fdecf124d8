namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The groups an entitlement is shown under.
    /// </summary>
    public enum EntitlementGroup
    {
    }
}
