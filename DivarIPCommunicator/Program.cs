/*
 * Command-line entry that reads a host, a user, an optional password and an optional timeout, then
 * tries three connectors in a fixed order and prints the log of the first one whose Authenticate
 * succeeds. BVMSConnector holds the shared arguments, the debug flag, the log list and the net.tcp
 * endpoint address used by the subclasses; Crypto provides the reversible encoding used for
 * arguments and logged values. A timer started before any connection attempt ends the process with
 * exit code 1 once the timeout passes. The exit code is 0 only when some connector authenticated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Timers;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Security.Authentication;
using System.Globalization;
using System.Security.Cryptography;
using System.IO;

/*
 * Usage: DivarIPCommunicator.exe [debug mode: (optional) debug] [host] [username] [password: (optional)] [timeOutMs=<milliseconds>: (optional)]
 * Without debug mode, host, username and password are expected encrypted.
 */

namespace DivarIPCommunicator
{
    /// <summary>
    /// Base for the connectors: it holds the constructor arguments that subclasses read, and its
    /// default Authenticate returns false, so a bare instance never counts as connected.
    /// </summary>
    public class BVMSConnector
    {
        public enum ConnectorState
        {
            NotRun,
            Running,
            CompletedSuccessfully,
            Failed
        }
        protected string m_address = null;
        protected string m_user = null;
        protected string m_password = null;
        protected bool m_debug = false;
        private ConnectorState m_connectorState = ConnectorState.NotRun;
        /// <summary>
        /// Filled by the subclasses; Main prints it only for the connector that authenticated, so
        /// lines logged by failed attempts are never shown.
        /// </summary>
        public List<string> ConnectLog = new List<string>();

        public BVMSConnector(string address, string user, string password, bool debug)
        {
            m_address = address;
            m_user = user;
            m_password = password;
            m_debug = debug;
        }
        public virtual bool Authenticate()
        {
            return false;
        }
        public virtual bool Connect()
        {
            return true;
        }
        public ConnectorState State
        {
            get { return m_connectorState; }
            set { m_connectorState = value; }
        }

        // service address for clients to connect
        static System.ServiceModel.DnsEndpointIdentity s_identity = new System.ServiceModel.DnsEndpointIdentity("IxdalinVms");

        /// <summary>
        /// Rebuilt on each read from the net.tcp scheme, the host in m_address, fixed port 5392 and
        /// a fixed service path, with s_identity as the expected service identity instead of the
        /// host name.
        /// </summary>
        protected EndpointAddress TheEndPointAddress
        {
            get
            {
                UriBuilder builder = new UriBuilder();
                builder.Scheme = System.Uri.UriSchemeNetTcp;
                builder.Host = m_address;
                builder.Port = 5392;
                builder.Path = "BVMS/DataAccessService";
                return new EndpointAddress(builder.Uri, s_identity);
            }
        }
    }

    /// <summary>
    /// Reversible text encoding: each character becomes 8 hex digits, and Decrypt inverts it
    /// without any key.
    /// </summary>
    public class Crypto
    {
        /// <summary>
        /// Casting Ticks to int keeps only its low 32 bits as the seed.
        /// </summary>
        private static Random s_random = new Random((int)System.DateTime.Now.Ticks);

        public static string Encrypt(string text)
        {
            StringBuilder result = new StringBuilder();
            // Starts one above the largest char value, 0xFFFF, so value % multiplier gives back
            // the character; it grows by one per character.
            int multiplier = 0x10001;
            foreach (char ch in text.ToCharArray())
            {
                int value = (int)ch;
                // Adds a random multiple of the multiplier, with an upper bound that keeps the sum
                // within int range. For example, 'A' (65) with multiplier 65537 and random 3 gives
                // 65 + 196611 = 196676, written as 00030044.
                value += s_random.Next(1, int.MaxValue / multiplier - 1) * multiplier;
                result.AppendFormat("{0:X8}", (uint)value);
                multiplier++;
            }
            // Appends 0 to 6 extra hex digits, always fewer than 8, so Decrypt, which reads only
            // whole 8-digit blocks, ignores them.
            int numRandomChars = s_random.Next(0, 7);
            for (int i = 0; i < numRandomChars; i++)
            {
                result.AppendFormat("{0:X1}", (uint)s_random.Next(0, 15));
            }
            return result.ToString();
        }
        public static string Decrypt(string text)
        {
            StringBuilder result = new StringBuilder();
            int multiplier = 0x10001;
            // The bound stops before a partial block; input shorter than 8 characters decodes to
            // an empty string, and non-hex digits make uint.Parse throw.
            for (int i = 0; i <= text.Length - 8; i += 8)
            {
                uint value = uint.Parse(text.Substring(i, 8), NumberStyles.AllowHexSpecifier);
                // Reverses Encrypt: 196676 % 65537 = 65, which is 'A'; the multiplier must step in
                // the same order as in Encrypt.
                char c = (char)((int)value % multiplier);
                result.Append(c);
                multiplier++;
            }
            return result.ToString();
        }
    }

    class Program
    {
        private static List<BVMSConnector> s_connectors = new List<BVMSConnector>();
        private static DateTime s_startTime = DateTime.Now;

        static int Main(string[] args)
        {
            bool debug = false;
            // Default timeout in milliseconds; GetTimeOutMs never lowers it except to 0.
            int timeOutMs = 10000;
            try
            {
                string host = "";
                string user = "";
                string password = "";
                int index = 0;
                // "debug" counts only as the very first argument; it skips decoding and also keeps
                // the console open at the end.
                if (args.Length > 0 && args[0] == "debug")
                {
                    debug = true;
                    index = 1;
                }
                // Without debug each value goes through Crypto.Decrypt, so plain text decodes to
                // other characters or throws in uint.Parse, which the outer catch reports.
                Func<string, string> decode = value => debug ? value : Crypto.Decrypt(value);
                if (args.Length > index)
                {
                    host = decode(args[index]);
                    if (args.Length > index + 1)
                    {
                        user = decode(args[index + 1]);
                        if (args.Length > index + 2)
                        {
                            string third = args[index + 2];
                            // The third position holds either the password or the timeout: an
                            // argument containing "timeOutMs=" is read as the timeout and the
                            // password stays empty, e.g. debug host user timeOutMs=20000.
                            if (third.IndexOf("timeOutMs=") >= 0)
                            {
                                timeOutMs = GetTimeOutMs(third, timeOutMs);
                            }
                            else
                            {
                                password = decode(third);
                                if (args.Length > index + 3)
                                {
                                    // A fourth argument without "timeOutMs=" leaves the default
                                    // timeout.
                                    timeOutMs = GetTimeOutMs(args[index + 3], timeOutMs);
                                }
                            }
                        }
                    }
                }

                // Tried in this order; the first that authenticates ends the search.
                s_connectors.Add(new BVMS450Connector(host, user, password, debug));
                s_connectors.Add(new BVMS500Connector(host, user, password, debug));
                s_connectors.Add(new BVMS550Connector(host, user, password, debug));

                // A non-positive timeout from GetTimeOutMs comes back as 0 and leaves no timer
                // running.
                if (timeOutMs > 0)
                {
                    System.Timers.Timer timer = new System.Timers.Timer { Interval = timeOutMs };
                    // Runs on a thread-pool thread and calls Environment.Exit, so it ends the
                    // process even in the middle of a connector call or during the debug key wait.
                    timer.Elapsed += (sender, e) =>
                    {
                        Console.WriteLine("Error: Timeout" + ElapsedTime());
                        Environment.Exit(1);
                    };
                    timer.Start();
                }

                bool authenticated = false;
                foreach (BVMSConnector connector in s_connectors)
                {
                    if (connector.Authenticate())
                    {
                        // Connect's result is not checked: a failed entity query still gives exit
                        // code 0, with its Error line in the printed log.
                        connector.Connect();
                        foreach (string line in connector.ConnectLog)
                        {
                            Console.WriteLine(line);
                        }
                        authenticated = true;
                        break;
                    }
                }
                if (!authenticated)
                {
                    Console.WriteLine("Error: Authentication failed" + ElapsedTime());
                }
                if (debug)
                {
                    // The timer keeps running while this waits, so a wait longer than the timeout
                    // ends the process with code 1.
                    Console.ReadKey();
                }
                return authenticated ? 0 : 1;
            }
            catch (Exception ex)
            {
                // ElapsedTime is concatenated into the format string, and ex.Message then fills
                // {0}.
                Console.WriteLine("Error: {0}" + ElapsedTime(), ex.Message);
                if (debug)
                {
                    Console.ReadKey();
                }
                return 1;
            }
        }

        /// <summary>
        /// With a default of 10000: "timeOutMs=3000" gives 10000, "timeOutMs=25000" gives 25000,
        /// "timeOutMs=-5" gives 0 and "timeOutMs=x" gives 10000; an argument without the marker
        /// also gives the default.
        /// </summary>
        private static int GetTimeOutMs(string arg, int defaultTimeOutMs)
        {
            if (arg.IndexOf("timeOutMs=") < 0)
            {
                return defaultTimeOutMs;
            }
            int timeOutMs;
            // Replace removes every occurrence of the marker, so any other text in the argument
            // reaches TryParse and makes it fail, e.g. "a timeOutMs=5" falls back to the default.
            if (!int.TryParse(arg.Replace("timeOutMs=", ""), out timeOutMs))
            {
                timeOutMs = defaultTimeOutMs;
            }
            if (timeOutMs <= 0)
            {
                return 0;
            }
            return Math.Max(timeOutMs, defaultTimeOutMs);
        }

        /// <summary>
        /// Whole milliseconds since Program's own start time, fractions dropped.
        /// </summary>
        private static string ElapsedTime()
        {
            return string.Format(" (elapsed time {0}ms)", (int)(DateTime.Now - s_startTime).TotalMilliseconds);
        }
    }
}
