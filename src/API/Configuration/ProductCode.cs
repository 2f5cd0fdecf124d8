namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The products, ordered from the smallest to the fullest, so that a larger value serves every
    /// smaller one. Default acts as a wildcard in type registrations.
    /// </summary>
    public enum ProductCode
    {
        Default = -1,
        None = 0,
        Essentials = 1,
        ProLite = 2,
        Suite = 3
    }
}
