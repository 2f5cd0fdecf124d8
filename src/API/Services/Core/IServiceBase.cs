namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// A service built for an application.
    /// </summary>
    public interface IServiceBase
    {
    }
}
