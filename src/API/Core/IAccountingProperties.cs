namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The accounting properties of a company file.
    /// </summary>
    public interface IAccountingProperties
    {
    }
}
