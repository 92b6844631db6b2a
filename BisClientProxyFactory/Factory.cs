using BisClientProxyImpl;
using BisClientProxyInterfaces;

namespace BisClientProxyFactory
{
    /// <summary>
    /// This class serves as a starting point for .NET users to use to instantiate client proxy classes.
    /// </summary>
    public class Factory
    {

        /// <summary>
        /// This function turns on debugging in the client proxy DLL.
        /// </summary>
        public static void InitLogging(string logFileName)
        {
            // The log file name is passed straight to the proxy DLL, so any path rules are applied
            // there.
            BisClientInterops.InitDebugging(logFileName);
        }

        /// <summary>
        /// This function turns off debugging in the client proxy DLL.
        /// </summary>
        public static void CloseLogging()
        {
            BisClientInterops.CloseDebugging();
        }

        /// <summary>
        /// This function returns a new client from the factory.
        /// </summary>
        /// <returns>the new IClientProxy object</returns>
        public static IClientProxy CreateNewClient()
        {
            // Each call goes through the shared instance returned by
            // BisClientProxyFactoryInternal.Instance(), so the local and remote overloads use the
            // same internal factory.
            return BisClientProxyFactoryInternal.Instance().CreateNewClient();
        }

        /// <summary>
        /// This function returns a new client from the factory with the specified computer name.
        /// </summary>
        /// <returns>the new IClientProxy object</returns>
        public static IClientProxy CreateNewClient(string remoteComputer)
        {
            // The computer name is passed through unchanged; this wrapper does no checking of null
            // or empty names.
            return BisClientProxyFactoryInternal.Instance().CreateNewClient(remoteComputer);
        }
    }
}
