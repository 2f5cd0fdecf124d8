namespace VALNEVIK.Huxley.API.Core
{
    using VALNEVIK.Huxley.API.Configuration;

    /// <summary>
    /// An open company file that company-file services are built for.
    /// </summary>
    public interface ICompanyFile
    {
        IProductProfile ProductProfile { get; }
    }
}
