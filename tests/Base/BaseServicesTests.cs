/*
 * Tests base services. BisLogger output is checked both through log4net and through its own write
 * calls, including formatting and timing. The tests also read report-server settings from the
 * registry and check that an OS information failure is logged. HasPermission is exercised through
 * a nested Platform class, WinConsole's start and stop through a child process, and the audio
 * player's states.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Bis.Configuration;
using Bis.Configuration.Platform;
using Bis.Configuration.Platform.Shared.Declares;
using Bis.Configuration.Platform.Shared.Interface;
using Bis.Core;
using Bis.QuartzLib;
using BisBase.Core;
using Microsoft.Win32;
using Xunit;

namespace Tests.Base
{
    /// <summary>
    /// Everything here writes to the one log of BisLogger, so these run one after another.
    /// </summary>
    public class LoggingTests
    {
        private static string ReadLog(string name)
        {
            // ReadLog closes the logger before reading the file named name plus ".log" under Logs
            // in the base directory.
            BisLogger.Instance.CloseDebugger();
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", name + ".log"));
        }

        [Fact]
        public void Log4NetEventsReachTheLogThroughTheProgramsAppender()
        {
            // log4net is configured from the program's own config file, so its appender setup is
            // the one the program uses.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBMain.exe.config")));
            string mark = Guid.NewGuid().ToString("N");
            var log = Logger.GetLogger();
            // Info appears at level Normal under the name DBMain. Debug is not written, and the
            // error from a class-named log4net logger appears under that class's full name.
            log.Info("info " + mark);
            log.Debug("debug " + mark);
            log4net.LogManager.GetLogger(typeof(LoggingTests)).Error("error " + mark);

            // With no name given, the log is named after the program.
            string text = ReadLog((System.Reflection.Assembly.GetEntryAssembly() ?? typeof(BisLogger).Assembly).GetName().Name);
            Assert.Matches(@"Normal +DBMain: info " + mark, text);
            Assert.Matches(@"Error +Tests.Base.LoggingTests: error " + mark, text);
            Assert.DoesNotContain("debug " + mark, text);
        }

        [Fact]
        public void TextWithoutArgumentsIsWrittenAsItIsAndWithArgumentsFormatted()
        {
            BisLogger.Instance.SetSimpleLoggerInfo("Tests-base", true, false);
            string mark = Guid.NewGuid().ToString("N");
            // Text without arguments is written as it is, so "{0}" and "{x}" stay literal. With
            // arguments, the text is formatted.
            BisLogger.Instance.WriteWarning("{0} and {x} " + mark);
            BisLogger.Instance.WriteError("{0} of {1} " + mark, 3, "four");
            // Disposing the TraceHelper logs the method name and elapsed time. The time is parsed
            // and must be at least the 50 ms slept.
            using (new LogCommon.TraceHelper("Timed" + mark))
            {
                Thread.Sleep(50);
            }

            string text = ReadLog("Tests-base");
            Assert.Contains("Warning {0} and {x} " + mark, text);
            Assert.Contains("Error   3 of four " + mark, text);
            var time = System.Text.RegularExpressions.Regex.Match(text, "Method: Timed" + mark + " - Time: (.*)");
            Assert.True(TimeSpan.Parse(time.Groups[1].Value) >= TimeSpan.FromMilliseconds(50));
        }

        [Fact]
        public void ReportServerSettingsComeFromTheRegistryAndOSInformationFailureIsLogged()
        {
            BisLogger.Instance.SetSimpleLoggerInfo("Tests-base", true, false);
            // The server name is set under the platform key and the service name is removed. The
            // server name is read back, and the missing service name gives null.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(BisDeclares.BisRegistryPlatformPath))
            {
                key.SetValue(BISReportsDeclares.BisRegistrySSRSSQLServerName, "127.0.0.1");
                key.DeleteValue(BISReportsDeclares.BisRegistryReportingServicesServiceName, false);
                try
                {
                    Assert.Equal("127.0.0.1", BISReportsRegistryHelper.ReportingServicesServerName);
                    Assert.Null(BISReportsRegistryHelper.ReportingServicesServiceName);
                }
                finally
                {
                    key.DeleteValue(BISReportsDeclares.BisRegistrySSRSSQLServerName, false);
                }
            }

            // Mono has no WMI: the updater logs the failure and does not throw.
            new OSInformationUpdater().UpdateOSInformation();
            // The failure is written to the Tests-base log and not thrown.
            Assert.Contains("Exception caught while fetching OS Information", ReadLog("Tests-base"));
        }
    }

    public class PermissionTests
    {
        /// <summary>
        /// Implements the four interfaces the helper needs. It returns itself only for the platform
        /// configurator id and for the IPlatformEvironmentService type. HasPermission is true only
        /// for the Allowed page id.
        /// </summary>
        private class Platform : IConfiguration, IConfigurator, IServiceProvider, IPlatformEvironmentService
        {
            public int Allowed;
            public IConfigurator GetConfigurator(ConfiguratorID id) => id == PublicDeclares.PlatformConfiguratorId ? this : null;
            public object GetService(Type t) => t == typeof(IPlatformEvironmentService) ? this : null;
            public bool HasPermission(int pageId) => pageId == Allowed;
        }

        [Fact]
        public void PagePermissionIsAskedOfThePlatformService()
        {
            var platform = new Platform { Allowed = 7 };
            // With Allowed 7, page 7 is permitted and page 8 is not.
            Assert.True(PlatformEvironmentServiceHelper.HasPermission(platform, (PageId)7));
            Assert.False(PlatformEvironmentServiceHelper.HasPermission(platform, (PageId)8));
        }
    }

    public class WinConsoleTests
    {
        [Fact]
        public void WorkerIsStartedAndCtrlCStopsIt()
        {
            // The worker runs in a child (csharp), which gets the SIGINT; its OnStart waits for OnStop.
            var start = new ProcessStartInfo("csharp", "-r:" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBMain.exe"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            // The child reads the worker source and the Run call from its standard input.
            using (Process child = Process.Start(start))
            {
                child.StandardInput.Write(@"class Worker : Zentavio.Core.IWorker {
                    static System.Threading.ManualResetEvent stopped = new System.Threading.ManualResetEvent(false);
                    public void Init() { System.Console.WriteLine(""Init""); }
                    public void OnStart() { System.Console.WriteLine(""OnStart""); stopped.WaitOne(30000); }
                    public void OnStop() { System.Console.WriteLine(""OnStop""); stopped.Set(); } }
                    new Zentavio.Core.WinConsole(new Worker()).Run();");
                // Closing standard input ends the script so the child runs it.
                child.StandardInput.Close();
                Assert.Equal("Init", child.StandardOutput.ReadLine());
                Assert.Equal("OnStart", child.StandardOutput.ReadLine());
                // kill -INT sends SIGINT to the child. OnStop then sets the event that releases
                // OnStart, and the child must exit within 30 seconds.
                Process.Start("kill", "-INT " + child.Id).WaitForExit();
                Assert.Equal("OnStop", child.StandardOutput.ReadLine());
                Assert.True(child.WaitForExit(30000));
            }
        }
    }

    public class AlarmSoundTests
    {
        /// <summary>
        /// The sound files are under data/base in the test's base directory.
        /// </summary>
        private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "base");

        [Fact]
        public void SoundPlaysPausesAndStops()
        {
            // Play returns an Audio that is already playing. Pause and Stop change its state, and
            // Close makes it invalid.
            Audio audio = AudioPlayer.Play(Path.Combine(Data, "alarm.wav"));
            Assert.True(audio.IsValid());
            Assert.Equal(AudioState.Playing, audio.GetStatus());
            audio.Pause();
            Assert.Equal(AudioState.Paused, audio.GetStatus());
            audio.Stop();
            Assert.Equal(AudioState.Stopped, audio.GetStatus());
            audio.Close();
            Assert.False(audio.IsValid());
        }

        [Fact]
        public void MissingOrUnplayableFileGivesAnInvalidAudio()
        {
            Audio missing = AudioPlayer.Play(Path.Combine(Data, "missing.wav"));
            Assert.False(missing.IsValid());
            Assert.Equal(AudioState.Error, missing.GetStatus());
            // A file that exists but is not audio, here the config file, also gives an invalid
            // Audio.
            Assert.False(AudioPlayer.Play(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBMain.exe.config")).IsValid());
        }
    }
}
