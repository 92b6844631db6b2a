using System;
using System.Runtime.InteropServices;

namespace DatabaseInstallDll
{
    /// <summary>
    /// Holds the server, database and credentials shared by creator, deletor and upgrader, and owns
    /// the SqlServer instance it creates.
    /// </summary>
    public class DatabaseManager : IDisposable
    {
        [DllImport("Kernel32", EntryPoint = "CloseHandle")]
        extern private static bool CloseHandle(IntPtr handle);

        bool disposed = false;

        String _databaseName;
        String _sqlServerName;
        String _sqlUserName;
        String _sqlPassword;

        private SqlServer _sqlServer;

        public DatabaseManager(String sqlServerName, String databaseName, String userName, String password)
        {
            _sqlServerName = sqlServerName;
            _databaseName = databaseName;
            _sqlUserName = userName;
            _sqlPassword = password;
            _sqlServer = new SqlServer(this, userName, password);
        }

        public void Dispose()
        {
            Dispose(true);
            
            TraceHelper.WriteLineToConsole("DatabaseManager Dispose");

            // Take yourself off the Finalization queue 
            // to prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls harmless; _sqlServer is disposed only when called
        /// from Dispose, not from the finalizer.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this.disposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    if (_sqlServer != null)
                    {
                        _sqlServer.Dispose();
                        TraceHelper.WriteLineToConsole("DatabaseManager Dispose(bool disposing)");
                    }
                }
                disposed = true;
            }
        }


        //Destructor will be called only when Dispose(Boolean disposing) method is not called. 
        ~DatabaseManager()
        {
                // From the finalizer, disposing is false, so only the flag is set and the managed
                // SqlServer is left to its own cleanup.
                Dispose(false);
                TraceHelper.WriteLineToConsole("DatabaseManager Destructor ~DatabaseManager");
        }

        public String DatabaseName
        {
            get { return _databaseName; }
        }
        
        public String SqlServerName
        {
            get { return _sqlServerName; }
        }

        public String SqlUserName
        {
            get { return _sqlUserName; }
        }

        public String SqlPassword
        {
            get { return _sqlPassword; }
        }

        public SqlServer SqlServer
        {
            get { return _sqlServer; }
        }
    }
}
