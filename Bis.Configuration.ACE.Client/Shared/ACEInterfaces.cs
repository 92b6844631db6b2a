using System;
using log4net;

namespace Bis.Configuration.ACE.Shared
{
    /// <summary>
    /// The ACE pages' gateway: the database (DBConnect), the system parameter store (SpcConnect)
    /// and the name of the operator the pages work for.
    /// </summary>
    public partial class ACEInterfaces
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ACEInterfaces));

        private DBConnect dbConnect;
        private SpcConnect spcConnect;

        /// <summary>
        /// The signed-in operator's logon name, set by the viewers from their host.
        /// </summary>
        public static string OperatorName { get; set; }

        public DBConnect DBConnect
        {
            get { return dbConnect ?? (dbConnect = new DBConnect()); }
        }

        public SpcConnect SpcConnect
        {
            get { return spcConnect ?? (spcConnect = new SpcConnect()); }
        }

        public bool CanConnectToDB()
        {
            try
            {
                DBConnect.Connect();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Failed to connect to the database", ex);
                return false;
            }
        }

        public bool CanConnectToSpc()
        {
            try
            {
                SpcConnect.Open();
                return true;
            }
            catch (Exception ex)
            {
                logger.Error("Failed to open the system parameter store", ex);
                return false;
            }
        }
    }
}
