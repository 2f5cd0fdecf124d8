namespace VALNEVIK.Huxley.API.Security.Licensing
{
    /// <summary>
    /// The licence details of a company file.
    /// </summary>
    public interface ICompanyFileLicence
    {
    }
}
