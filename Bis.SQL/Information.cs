using Microsoft.SqlServer.Management.Smo;

namespace Bis.SQL
{
    public class Information
    {
        /// <summary>
        /// Get the target SQL Server instance's network name, which may be different than 
        /// the name used as the InstanceName property.  For example, port numbers are not 
        /// included in the NetName.
        /// </summary>
		/// <param name="instanceName">SQL instance name</param>
        /// <returns>returns the bare network name of Sql server instance</returns>
        public static string GetSQLServerNetName(string instanceName)
        {
            // Only the part before the first backslash is kept, so "HOST\INST" gives "HOST"; a
            // name without a backslash is returned whole.
            string name = instanceName.Split('\\')[0];

            // The local aliases match case-insensitively and become the name of the machine
            // running this code.
            if (string.Compare(name, "localhost", true) == 0 || string.Compare(name, "(local)", true) == 0)
                name = System.Environment.MachineName;

            return name;
        }

        /// <summary>
        /// Get the target SQL Server instance's network name, which may be different than 
        /// the name used as the InstanceName property.  Not included in the 
        /// NetName are the port numbers if Sql Browser service does not work.
        /// </summary>
		/// <param name="connection">SqlConnection to running SQL instance</param>
		/// <param name="instanceName">SQL instance name</param>
        /// <returns>returns the bare network name of Sql server instance</returns>
        public static string GetSQLServerNetName(Microsoft.SqlServer.Management.Common.ServerConnection connection, string instanceName)
        {
            // Without a colon the name is resolved as text; otherwise the open connection is used
            // to ask the server for its NetName.
            if (instanceName.IndexOf(':') == -1)
            {
                return GetSQLServerNetName(instanceName);
            }
            else
            {
                return new Server(connection).Information.NetName;
            }
        }
    }
}
