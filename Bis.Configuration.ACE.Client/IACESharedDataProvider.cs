using System.Data;
using Bis.Lib.TransactionSupport.ClientTransaction;
using JalraVio.BIS.Configuration.Platform.Public.Transaction;


namespace Bis.Configuration.ACE.Client
{
    /// <summary>
    /// This interface is used to implement the common communication between the plugin components and the access 
    /// engine main part. Currently the interface supports the user security object, which by now is still top-level
    /// security object used by the access engine.
    /// </summary>
    public interface IACESharedDataProvider : IActiveTransactionProtocol 
    {
        /// <summary>
        /// The current user's row, the top-level security object that the plugin parts share with
        /// the access engine.
        /// </summary>
        DataRow UserRow { get; }   
    }
}
