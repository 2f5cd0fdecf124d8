/*
 * Checks HuxleyTransactionScope against a live PostgreSQL database: work is kept only after
 * Complete, and a connection the scope opened is closed again. It also checks that a
 * SqlCeConnection inside an ambient transaction leaves the outcome to it, and that a connection
 * failing to open leaves no transaction behind. Each test instance tags its rows with a fresh
 * GUID, so counts see only its own rows.
 */
using System;
using System.Data;
using System.Transactions;
using Npgsql;
using VALNEVIK.Huxley.BusinessLayer.Framework.Utilities;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Services.API.Core;
using Xunit;

namespace VALNEVIK.Huxley.Tests {
    // Runs against the PostgreSQL server that test.sh starts; HUXLEY_TEST_POSTGRES holds its
    // connection string.
    public class HuxleyTransactionScopeTests {
        /// <summary>
        /// The throw happens during static initialisation, so the first test to touch the class
        /// fails with a TypeInitializationException.
        /// </summary>
        static readonly string ConnectionString = Environment.GetEnvironmentVariable("HUXLEY_TEST_POSTGRES")
            ?? throw new InvalidOperationException("HUXLEY_TEST_POSTGRES is not set: run the tests through test.sh");

        readonly string _note = Guid.NewGuid().ToString();

        public HuxleyTransactionScopeTests() {
            // Creates the table on each construction; "if not exists" makes repeats harmless.
            Execute("create table if not exists scope_test (note text)");
        }

        static int Execute(string sql, string note = null, NpgsqlConnection connection = null) {
            using var own = connection == null ? new NpgsqlConnection(ConnectionString) : null;
            var target = connection ?? own;
            if (target.State != ConnectionState.Open)
                target.Open();
            using var command = new NpgsqlCommand(sql, target);
            command.Parameters.AddWithValue("note", (object)note ?? DBNull.Value);
            return Convert.ToInt32(command.ExecuteScalar());
        }

        void Insert(NpgsqlConnection connection) {
            Execute("insert into scope_test (note) values (@note)", _note, connection);
        }

        int Count() {
            // Uses its own separate connection, so it sees only rows that were committed.
            return Execute("select count(*) from scope_test where note = @note", _note);
        }

        [Fact]
        public void CompleteKeepsTheWorkAndClosesTheConnectionAgain() {
            using var connection = new NpgsqlConnection(ConnectionString);
            using (var scope = new HuxleyTransactionScope(new Connection { DbConnection = connection })) {
                Assert.Equal(ConnectionState.Open, connection.State);
                Insert(connection);
                scope.Complete();
            }

            Assert.Equal(1, Count());
            // The scope opened the closed connection, so disposing it closes the connection again.
            Assert.Equal(ConnectionState.Closed, connection.State);
        }

        [Fact]
        public void WithoutCompleteTheWorkIsRolledBack() {
            using var connection = new NpgsqlConnection(ConnectionString);
            // The timeout overload behaves the same: without Complete the insert is rolled back.
            using (new HuxleyTransactionScope(new Connection { DbConnection = connection }, TimeSpan.FromMinutes(1))) {
                Insert(connection);
            }

            Assert.Equal(0, Count());
        }

        [Fact]
        public void AnAlreadyOpenConnectionIsEnlistedAndLeftOpen() {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using (new HuxleyTransactionScope(new Connection { DbConnection = connection })) {
                Insert(connection);
            }

            Assert.Equal(0, Count());
            // A connection that was already open stays open, yet the work is still rolled back
            // without Complete.
            Assert.Equal(ConnectionState.Open, connection.State);
        }

        [Fact]
        public void ACeConnectionInsideAnAmbientTransactionLeavesTheOutcomeToIt() {
            using var connection = new NpgsqlConnection(ConnectionString);
            using (var outer = new TransactionScope()) {
                using (var scope = new HuxleyTransactionScope(new SqlCeConnection(connection))) {
                    // Inside an ambient transaction the SqlCeConnection scope creates no scope of
                    // its own, so its Complete commits nothing.
                    Assert.Null(scope.TransactionScope);
                    Insert(connection);
                    scope.Complete();
                }
                Assert.Equal(ConnectionState.Closed, connection.State);
            }

            // The outer scope was never completed, so the insert is gone.
            Assert.Equal(0, Count());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void AConnectionThatFailsToOpenRethrowsItsErrorAndLeavesNoTransaction(bool ce) {
            // Port 1 is unreachable, and the two-second timeout keeps the failure quick.
            var unreachable = new NpgsqlConnection("Host=127.0.0.1;Port=1;Username=nobody;Timeout=2");
            ISAPIConnection connection = ce ? new SqlCeConnection(unreachable) : new Connection { DbConnection = unreachable };

            Assert.ThrowsAny<NpgsqlException>(() => new HuxleyTransactionScope(connection));
            // Whichever connection type is used, the Npgsql error is rethrown and no ambient
            // transaction is left current.
            Assert.Null(Transaction.Current);
        }

        [Fact]
        public void ANullConnectionIsRefused() {
            // A null connection is refused at once with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new HuxleyTransactionScope(null));
        }
    }
}
