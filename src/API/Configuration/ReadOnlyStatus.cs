namespace VALNEVIK.Huxley.API.Configuration
{
    /// <summary>
    /// The read only status of a company file.
    /// </summary>
    public enum ReadOnlyStatus
    {
    }
}
