namespace VALNEVIK.Huxley.Services.API.Configuration
{
    using VALNEVIK.Huxley.API.Configuration;

    /// <summary>
    /// The business-rule validation policy as the services layer uses it.
    /// </summary>
    public interface ISAPIBRVPolicy : IBRVPolicy
    {
    }
}
