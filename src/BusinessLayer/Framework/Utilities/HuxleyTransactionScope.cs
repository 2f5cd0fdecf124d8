using System;
using System.Transactions;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Services.API.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Framework.Utilities {
    /// <summary>
    /// A TransactionScope enlisting ConnectionScope.
    /// </summary>
    public sealed class HuxleyTransactionScope : IDisposable {
        /// <summary>
        /// Gets the transaction scope used.
        /// </summary>
        /// <value>The transaction scope.</value>
        public TransactionScope TransactionScope {
            get { return _transactionScope; }
        }

        /// <summary>
        /// Gets the connection scope being used during the transaction.
        /// </summary>
        /// <value>The connection scope.</value>
        public ConnectionScope ConnectionScope {
            get { return _connectionScope; }
        }

        /// <summary>
        /// Constructor (Connection, Option=TransactionScopeOption.Required).
        /// </summary>
        /// <param name="connection">The database connection.</param>
        public HuxleyTransactionScope(ISAPIConnection connection)
            : this(connection, TransactionScopeOption.Required, TimeSpan.Zero) {
        }

        /// <summary>
        /// Constructor (Connection, Option=TransactionScopeOption.Required).
        /// </summary>
        /// <param name="connection">The database connection.</param>
        /// <param name="transactionTimeout">The transaction timeout value.</param>
        public HuxleyTransactionScope(ISAPIConnection connection, TimeSpan transactionTimeout)
            : this(connection, TransactionScopeOption.Required, transactionTimeout) {
        }

        /// <summary>
        /// Constructor (Connection, Option).
        /// </summary>
        /// <param name="connection">The database connection.</param>
        /// <param name="option">the transaction scope option.</param>
        /// <param name="transactionTimeout">Transaction timeout.</param>
        private HuxleyTransactionScope(ISAPIConnection connection, TransactionScopeOption option, TimeSpan transactionTimeout) {
            if (connection == null)
                throw new ArgumentNullException("connection");

            var isSqlCeConnection = connection is SqlCeConnection;

            try {
                // nested SqlCeConnection does not support TransactionScope 
                if (!isSqlCeConnection || Transaction.Current == null) {
                    _transactionScope = new TransactionScope(option,
                        new TransactionOptions {
                            Timeout = transactionTimeout,
                            IsolationLevel = IsolationLevel.ReadCommitted
                        });

                    _transactionScopeCreated = true;
                }

                // The connection scope is made after the transaction scope so that opening the
                // connection enlists it in the ambient transaction.
                _connectionScope = new ConnectionScope(connection);

                if (_transactionScopeCreated) {
                    // A closed connection enlists when it opens. An already open one must be
                    // enlisted explicitly, or its commands run outside the transaction.
                    if (_connectionScope.DbConnection.State != System.Data.ConnectionState.Open)
                        _connectionScope.DbConnection.Open();
                    else
                        ((System.Data.Common.DbConnection)_connectionScope.DbConnection).EnlistTransaction(Transaction.Current);
                }
            } catch (Exception) {
                // explicitly dispose transaction scope, for SQL CE as for every other connection
                // http://social.msdn.microsoft.com/Forums/en/sqlce/thread/44fbcec8-2dc0-44a6-abdf-881432cad02f
                // http://adomd.svn.codeplex.com/svn/ADOMD.Net_Wrappers/V2_5/AdomdLib.cs
                try {
                    // On failure the scopes are disposed here. Dispose errors are
                    // swallowed so the original exception is the one rethrown.
                    Dispose();
                } catch { }

                // re-throw the exception
                throw;
            }
        }

        /// <summary>
        /// Commits the transaction (Complete on TransactionScope).
        /// </summary>
        public void Complete() {
            // If Complete is not called before Dispose, the transaction rolls back.
            if (_transactionScope != null)
                _transactionScope.Complete();
        }

        #region IDisposable Members

        /// <summary>
        /// Releases all resource used by the System.Transactions.TransactionScope.
        /// </summary>
        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// Releases the transaction scope and the connection scope
        /// when disposing equals true.
        /// </summary>
        /// <param name="disposing">true if release managed resources</param>
        private void Dispose(bool disposing) {
            // The transaction scope is disposed before the connection scope, so the transaction
            // ends first.
            if (disposing) {
                if (_transactionScope != null)
                    _transactionScope.Dispose();

                if (_connectionScope != null)
                    _connectionScope.Dispose();
            }
        }

        #endregion

        #region Member Variables

        readonly TransactionScope _transactionScope;
        readonly ConnectionScope _connectionScope;
        readonly bool _transactionScopeCreated;

        #endregion
    }
}
