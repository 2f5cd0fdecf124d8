namespace VALNEVIK.Huxley.DataAccessLayer.Utilities
{
    using System.Data;

    using VALNEVIK.Huxley.Services.API.Core;

    /// <summary>
    /// The connection to a CE company file, over the ADO.NET connection it is given.
    /// </summary>
    public class SqlCeConnection : ISAPIConnection
    {
        public SqlCeConnection(IDbConnection dbConnection)
        {
            DbConnection = dbConnection;
        }

        public IDbConnection DbConnection { get; private set; }
    }
}
