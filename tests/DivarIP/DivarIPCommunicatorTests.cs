using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DivarIPCommunicator;
using Xunit;

namespace Tests.DivarIP
{
    public class CryptoTests
    {
        [Fact]
        public void EncryptedTextDecryptsAndDiffersEachTime()
        {
            string text = "net.tcp://127.0.0.1 Grüße";
            // Two encryptions of the same text must differ, yet both must decrypt back to it,
            // non-ASCII characters included.
            string first = Crypto.Encrypt(text);
            string second = Crypto.Encrypt(text);
            Assert.NotEqual(first, second);
            Assert.Equal(text, Crypto.Decrypt(first));
            Assert.Equal(text, Crypto.Decrypt(second));
        }

        /// <summary>
        /// The rows show the parsing: 20000 and 0 are kept, while 5000, a non-number and a value
        /// without the "timeOutMs=" prefix all fall back to the default of 10000.
        /// </summary>
        [Theory]
        [InlineData("timeOutMs=20000", 20000)]
        [InlineData("timeOutMs=5000", 10000)]
        [InlineData("timeOutMs=0", 0)]
        [InlineData("timeOutMs=soon", 10000)]
        [InlineData("20000", 10000)]
        public void TimeOutArgument(string argument, int expected)
        {
            // The parser is private and static in the program's Program class, so it is fetched by
            // name; the second argument passed to it is the default, 10000.
            MethodInfo getTimeOutMs = typeof(Crypto).Assembly.GetType("DivarIPCommunicator.Program")
                .GetMethod("GetTimeOutMs", BindingFlags.NonPublic | BindingFlags.Static);
            Assert.Equal(expected, getTimeOutMs.Invoke(null, new object[] { argument, 10000 }));
        }
    }

    // Runs DivarIPCommunicator.exe against the DataAccessService stand-in (stubs/), both started here; the
    // program's port is fixed (5392), so these run one after the other.
    public class DivarIPCommunicatorTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly XElement Data = XElement.Load(Path.Combine(Dir, "DataAccessService.xml"));

        static Process Start(string exe, IEnumerable<string> args)
        {
            // Both executables run under mono with all three streams redirected, so the test can
            // read their output and close their input.
            var info = new ProcessStartInfo("mono", Path.Combine(Dir, exe) + " " + string.Join(" ", args))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true, RedirectStandardError = true
            };
            return Process.Start(info);
        }

        static int Run(string version, out string[] lines, params string[] args)
        {
            using (Process server = Start("DataAccessService.exe", new[] { version }))
            {
                try
                {
                    string listening = server.StandardOutput.ReadLine();
                    if (listening == null)
                    {
                        throw new InvalidOperationException("The stand-in did not start: " + server.StandardError.ReadToEnd());
                    }
                    using (Process program = Start("DivarIPCommunicator.exe", args))
                    {
                        program.StandardInput.Close();  // debug mode ends with Console.ReadKey()
                        // The output is read to the end before WaitForExit, so a full pipe cannot
                        // stall the program; lines are split on '\n' and empty ones are dropped.
                        lines = program.StandardOutput.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        program.WaitForExit();
                        return program.ExitCode;
                    }
                }
                finally
                {
                    server.Kill();
                    server.WaitForExit();
                }
            }
        }

        // The pairs the program prints: the VRM recorder's, then one per camera and encoder.
        static string[] Expected(Func<string, string> shown)
        {
            // Only recorders with this ProgId give the VRM line; cameras and encoders are merged
            // into one sorted list, so their printed order does not matter.
            var vrm = Data.Elements("Recorder").Where(r => (string)r.Attribute("ProgId") == "GCA.VIP.DeviceProxy")
                .Select(r => "VRM: " + shown((string)r.Attribute("ConnectionUri")) + " " + shown((string)r.Attribute("RemoteConnectionUri")));
            var cameras = Data.Elements("Camera").Select(c => new[] { (string)c.Attribute("ConnectionString"), (string)c.Attribute("RemoteConnectionString") })
                .Concat(Data.Elements("Encoder").Select(e => new[] { (string)e.Attribute("ConnectionUri"), (string)e.Attribute("RemoteConnectionUri") }))
                .Select(pair => "Camera: " + shown(pair[0]) + " " + shown(pair[1])).OrderBy(l => l);
            return vrm.Concat(cameras).ToArray();
        }

        /// <summary>
        /// This keeps only the VRM and Camera lines, VRM first in printed order and cameras sorted,
        /// which drops status lines such as the connection message.
        /// </summary>
        static string[] Listing(IEnumerable<string> lines)
        {
            var vrm = lines.Where(l => l.StartsWith("VRM: "));
            return vrm.Concat(lines.Where(l => l.StartsWith("Camera: ")).OrderBy(l => l)).ToArray();
        }

        [Theory]
        [InlineData("4.50")]
        [InlineData("5.00")]
        [InlineData("5.50")]
        public void DebugModeListsTheServersConnections(string version)
        {
            string[] lines;
            Assert.Equal(0, Run(version, out lines, "debug", "127.0.0.1", "admin", "Admin123"));
            // The first line names the address, the fixed port and the version; only version 4.50
            // prints an authentication line next.
            Assert.StartsWith("Connecting to net.tcp://127.0.0.1:5392/BVMS/DataAccessService (BVMS " + version + ") (elapsed time ", lines[0]);
            Assert.Equal(version == "4.50", lines[1].StartsWith("Authentication succeeded (elapsed time "));
            // Debug mode shows each string cut to its first five characters followed by "...", so
            // Expected applies the same cut.
            Assert.Equal(Expected(s => s.Substring(0, 5) + "..."), Listing(lines));
        }

        [Fact]
        public void EncryptedModeTakesAndPrintsEncryptedStrings()
        {
            string[] lines;
            // All three connection arguments are passed encrypted. The connection line is skipped,
            // and each remaining line is "label cipher cipher", decrypted here before it is
            // compared with the full strings.
            Assert.Equal(0, Run("5.00", out lines, Crypto.Encrypt("127.0.0.1"), Crypto.Encrypt("admin"), Crypto.Encrypt("Admin123"), "timeOutMs=20000"));
            var decrypted = lines.Skip(1).Select(l => l.Split(' ')).Select(p => p[0] + " " + Crypto.Decrypt(p[1]) + " " + Crypto.Decrypt(p[2]));
            Assert.Equal(Expected(s => s), Listing(decrypted));
        }

        [Theory]
        [InlineData("4.50")]
        [InlineData("5.50")]
        public void WrongPasswordIsRefused(string version)
        {
            string[] lines;
            // A password differing only in case is refused: the program exits with 1 and prints a
            // single error line.
            Assert.Equal(1, Run(version, out lines, "debug", "127.0.0.1", "admin", "admin123"));
            Assert.StartsWith("Error: Authentication failed (elapsed time ", Assert.Single(lines));
        }
    }
}
