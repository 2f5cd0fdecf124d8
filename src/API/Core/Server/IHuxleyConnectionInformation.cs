namespace VALNEVIK.Huxley.API.Core.Server
{
    /// <summary>
    /// Describes how a company file is reached; each kind of connection has its own class.
    /// </summary>
    public interface IHuxleyConnectionInformation
    {
    }
}
