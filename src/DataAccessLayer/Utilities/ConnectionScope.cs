namespace VALNEVIK.Huxley.DataAccessLayer.Utilities
{
    using System;
    using System.Data;

    using VALNEVIK.Huxley.Services.API.Core;

    /// <summary>
    /// Exposes a company file's connection for the length of a scope; on Dispose it closes the
    /// connection again if it was closed when the scope began.
    /// </summary>
    public sealed class ConnectionScope : IDisposable
    {
        private readonly bool _wasClosed;

        public ConnectionScope(ISAPIConnection connection)
        {
            DbConnection = connection.DbConnection;
            _wasClosed = DbConnection.State == ConnectionState.Closed;
        }

        public IDbConnection DbConnection { get; private set; }

        public void Dispose()
        {
            if (_wasClosed && DbConnection.State != ConnectionState.Closed)
            {
                DbConnection.Close();
            }
        }
    }
}
