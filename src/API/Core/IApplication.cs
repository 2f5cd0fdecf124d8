namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The running application that application-based services are built for.
    /// </summary>
    public interface IApplication
    {
    }
}
