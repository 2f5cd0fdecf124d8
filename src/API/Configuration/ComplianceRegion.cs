namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The tax and legal region a product complies with. Default acts as a wildcard in type
    /// registrations; None marks a policy or profile with no region.
    /// </summary>
    public enum ComplianceRegion
    {
        Default = -1,
        None = 0,
        AU = 1,
        NZ = 2
    }
}
