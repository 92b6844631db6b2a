// Stand-in for the native client proxy DLL (BisClientProxyImpl, with its interfaces assembly
// BisClientProxyInterfaces), which can't be had here. Own code, written from 014's calls: only the
// members 014 names. Debugging appends lines to the given file; a new client only keeps the name of
// the computer it is for. Nothing is connected.
using System;
using System.IO;
using BisClientProxyInterfaces;

namespace BisClientProxyInterfaces
{
    public interface IClientProxy
    {
    }
}

namespace BisClientProxyImpl
{
    public static class BisClientInterops
    {
        private static string debugFile;

        public static void InitDebugging(string logFileName)
        {
            debugFile = logFileName;
            Debug("debugging on");
        }

        public static void CloseDebugging()
        {
            Debug("debugging off");
            debugFile = null;
        }

        internal static void Debug(string text)
        {
            if (debugFile != null)
            {
                File.AppendAllText(debugFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine);
            }
        }
    }

    public sealed class BisClientProxyFactoryInternal
    {
        private static readonly BisClientProxyFactoryInternal instance = new BisClientProxyFactoryInternal();

        public static BisClientProxyFactoryInternal Instance()
        {
            return instance;
        }

        public IClientProxy CreateNewClient()
        {
            return CreateNewClient(Environment.MachineName);
        }

        public IClientProxy CreateNewClient(string remoteComputer)
        {
            BisClientInterops.Debug("new client for " + remoteComputer);
            return new ClientProxy(remoteComputer);
        }

        private sealed class ClientProxy : IClientProxy
        {
            internal readonly string Computer;

            internal ClientProxy(string computer)
            {
                Computer = computer;
            }
        }
    }
}
