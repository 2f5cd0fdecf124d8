namespace VALNEVIK.Huxley.Utilities.ServiceContext
{
    /// <summary>
    /// The context that application-based services run in.
    /// </summary>
    public interface IServiceContext
    {
    }
}
