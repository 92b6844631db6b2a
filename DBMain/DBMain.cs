/*
 * Forwards command-line arguments unchanged to dbmain.DBMain.Main on a single-threaded COM
 * apartment thread.
 */
using dbmain;
using System;


class DBMain
    {
    [STAThread]
    public static void Main( string[] args )
        {
        dbmain.DBMain.Main(args);
        }
    }
