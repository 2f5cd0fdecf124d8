namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// A connection to a company file.
    /// </summary>
    public interface IConnection
    {
    }
}
