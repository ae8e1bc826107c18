/*
 * Keeps one SQL Server connection per factory that runs inside a single named transaction. The
 * connection is opened on first use and ended by Commit or Abort. A factory is built from
 * configuration or from an explicit connection string. CurrentInstance reads a factory back from
 * the thread's named data slot "AccessFactory". CreateFactory refuses to build one while that slot
 * is filled, but it does not fill the slot itself. Dispose requires the slot to be cleared first,
 * rolls back a transaction that is still open, and then throws so that a skipped Commit or Abort
 * is reported.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace Prilelix.DAL.DataAccess.Common
{
    public sealed class AccessFactory : IDisposable
    {
        /// <summary>
        /// Set once by Dispose and never reset. After that, Connection and
        /// OverwriteConnectionToNoGlobalTransaction throw instead of opening a new connection.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Null whenever no transaction is running. Commit and Abort set it back to null, so the
        /// next Connection access opens a fresh connection and starts a new transaction.
        /// </summary>
        private SqlConnection connection;
        private string connectionString;
        private string eventLogName;
        private AccessFactory(string connectionString, string eventLogName)
        {
            this.connectionString = connectionString;
            this.eventLogName = eventLogName;
        }

        /// <summary>
        /// CurrentInstance
        /// </summary>
        /// <returns>Uno de tipo AccessFactory</returns>
        public static AccessFactory CurrentInstance()
        {
            // Thread-local data, so a factory stored by another thread is not seen here. The
            // result is null when nothing has been stored for this thread.
            return (AccessFactory)Thread.GetData(Thread.GetNamedDataSlot("AccessFactory"));
        }

        /// <summary>
        /// Creates AccessFactory
        /// </summary>
        /// <returns>Uno de tipo AccessFactory</returns>
        public static AccessFactory CreateFactory()
        {
            // The ConnectionString setting is stored encrypted and goes through
            // DALCryptorEngine.Decrypt before use. The EventLog setting is read as plain text.
            string connectionString = DALCryptorEngine.Decrypt(ConfigurationSettings.AppSettings["ConnectionString"], true);
            string eventLog = ConfigurationSettings.AppSettings["EventLog"];
            return CreateFactory(connectionString, eventLog);
        }

        /// <summary>
        /// Overload of CreateFactory
        /// </summary>
        /// <param name="cnn">The cnn</param>
        /// <returns>AccessFactory</returns>
        public static AccessFactory CreateFactory(string cnn)
        {
            string connectionString = cnn;
            string eventLog = ConfigurationSettings.AppSettings["EventLog"];
            return CreateFactory(connectionString, eventLog);
        }

        /// <summary>
        /// Creates AccessFactory
        /// </summary>
        /// <param name="connectionString">String of Connection</param>
        public static AccessFactory CreateFactory(string connectionString, string eventLogName)
        {
            // Only one factory is allowed per thread. Once one is stored in the slot, every
            // overload throws here.
            if (CurrentInstance() != null)
            {
                throw new ArgumentException("One already exist on thread");
            }

            return new AccessFactory(connectionString, eventLogName);
        }

        public static string EventLogName
        {
            get
            {
                // Reads through the thread slot, so this throws a NullReferenceException when no
                // factory is stored for the current thread.
                return CurrentInstance().eventLogName;
            }
        }

        ~AccessFactory()
        {
            // Passing false skips the connection cleanup branch, so a finalized factory only marks
            // itself disposed.
            Dispose(false);
        }

        public SqlConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    if (disposed)
                    {
                        throw new NotSupportedException("Dispose has been called on this factory, you can't reuse it");
                    }
                    // Opened lazily, then a transaction named request is begun with a 10 second
                    // timeout. Every later caller of this factory shares this connection and
                    // transaction until Commit or Abort clears it.
                    connection = new SqlConnection(connectionString);
                    connection.Open();
                    using (SqlCommand command = new SqlCommand())
                    {
                        command.Connection = connection;
                        command.CommandTimeout = 10;
                        command.CommandText = @"BEGIN TRANSACTION request";
                        command.ExecuteNonQuery();
                    }
                }
                return connection;
            }
        }

        public void OverwriteConnectionToNoGlobalTransaction()
        {
            // Commits and releases the current transactional connection. It then opens a
            // replacement without BEGIN TRANSACTION, so each statement on the new connection
            // commits on its own.
            Commit();
            if (disposed)
            {
                throw new NotSupportedException("Dispose has been called on this factory, you can't reuse it");
            }
            connection = new SqlConnection(connectionString);
            connection.Open();
        }

        public void Commit()
        {
            // Returns silently when no connection was ever opened or the connection is not open.
            if (connection == null || connection.State != ConnectionState.Open)
            {
                return;
            }

            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandTimeout = 600;	// very high
                    command.CommandText = @"COMMIT TRANSACTION request";
                    command.ExecuteNonQuery();
                }
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            catch
            {
                // If the commit fails, a rollback is attempted and the connection is released, and
                // then the original exception is rethrown.
                Abort();
                throw;
            }
        }

        public void Abort()
        {
            if (connection == null || connection.State != ConnectionState.Open)
            {
                return;
            }

            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.Connection = connection;
                    command.CommandTimeout = 600;	// very high
                    command.CommandText = @"ROLLBACK TRANSACTION request";
                    command.ExecuteNonQuery();
                }
            }
            catch
            {
                // Ignore failures of the rollback.
            }
            // The connection is released even when the rollback itself failed, so the factory is
            // back in its no-connection state.
            connection.Close();
            connection.Dispose();
            connection = null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (Thread.GetData(Thread.GetNamedDataSlot("AccessFactory")) != null)
            {
                throw new NotSupportedException("The factory still exist on the thread, you must explicitly set it to null");
            }

            // For example, after Connection is read and Dispose is called without Commit, Abort
            // rolls back, dirty becomes true, and the exception below is thrown.
            bool dirty = false;
            if (disposing)
            {
                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        Abort();
                        dirty = true;
                    }
                    // Abort has already disposed of the connection and released it.
                    if (connection != null)
                        connection.Dispose();
                }

            }
            // Both fields are set before the throw, so a second Dispose call returns early.
            connection = null;
            disposed = true;
            if (dirty)
            {
                throw new NotSupportedException("Dispose was called on an open transaction, you need to explicitly call Abort or Commit");
            }
        }
    }
}
