namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// A service built for a company file.
    /// </summary>
    public interface IService
    {
    }
}
