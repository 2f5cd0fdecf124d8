namespace VALNEVIK.Huxley.Services.API.Core
{
    using System.Data;

    /// <summary>
    /// Hands out the ADO.NET connection that a company file is reached through.
    /// </summary>
    public interface ISAPIConnection
    {
        IDbConnection DbConnection { get; }
    }
}
