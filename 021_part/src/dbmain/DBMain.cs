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
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
