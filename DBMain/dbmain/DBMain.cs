using System;
using System.Windows.Forms;

namespace dbmain
{
    /// <summary>
    /// The program's start: runs the main window, from which every screen of the program is reached.
    /// </summary>
    public static class DBMain
    {
        public static void Main(string[] args)
        {
            // Logging as DBMain.exe.config sets it up: log4net events reach BisLogger.
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
