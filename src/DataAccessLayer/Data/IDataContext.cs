namespace VALNEVIK.Huxley.DataAccessLayer.Data
{
    /// <summary>
    /// A unit of work over a company file's data.
    /// </summary>
    public interface IDataContext
    {
    }
}
