using System;
using System.Threading;
namespace Zentavio.Core
{
	/// <summary>
	///     WinConsole, for Windows console enviroment
	/// </summary>
	public class WinConsole
	{
		// ====================================================================================
		//     Use Dll (ccp) Methods to performing HandlerRoutine and convert to Event (c#)
		// ====================================================================================

		// ------------------------------------------------------------
		//     see Http://www.pinvoke.net/ 
		// ------------------------------------------------------------
		private static EventWaitHandle _mExitEvent = new EventWaitHandle(false, EventResetMode.AutoReset);

		// Holds the registered handler so it stays reachable for as long as native code may call it.
		private static Delegate _mCtrlHandler;

		private readonly IWorker _worker;

		#region Ctrl

		private enum CtrlTypes
		{
			CtrlCEvent,
			CtrlBreakEvent,
			CtrlCloseEvent,
			/// <summary>
			/// Values 3 and 4 are skipped on purpose: the numbers must match the native signal
			/// codes, so logoff is 5 and shutdown follows as 6.
			/// </summary>
			CtrlLogoffEvent = 5,
			CtrlShutdownEvent
		}

		private delegate bool HandlerRoutine(CtrlTypes type);

		/// <summary>
		///     call a C++ dll to install a event(callback)
		/// </summary>
		/// <param name="handler"></param>
		/// <param name="add">true/false, install/uninstall</param>
		/// <returns></returns>
		[System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "SetConsoleCtrlHandler")]
		private static extern bool SetConsoleCtrlHandler(HandlerRoutine handler, bool add);

		#endregion
		#region Constructor

		/// <summary>
		///     WinConsole Constructor.
		/// </summary>
		/// <param name="worker">User must give a IWork instance</param>
		public WinConsole(IWorker worker)
		{
			_worker = worker;
		}

		#endregion
		#region Function Run

		/// <summary>
		///     Init worker and register(or rebuild) a HandlerRoutine event for IWorker instance to call.
		/// </summary>
		public void Run()
		{
			// Init runs before the handler is registered, so a control signal can only reach
			// OnStop after the worker is prepared.
			_worker.Init();
			HandlerRoutine hr;
			hr = OnCtrlBreak;
			_mCtrlHandler = hr;
			SetConsoleCtrlHandler(hr, true);

			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
			// The delegate is passed to native code, which holds no managed reference to it;
			// KeepAlive keeps hr reachable until this point so the forced collections above cannot
			// reclaim it.
			GC.KeepAlive(hr);
			_worker.OnStart();
		}

		#endregion
		#region OnCtrlBreak

		/// <summary>
		///     A user defined callback entry.
		/// </summary>
		/// <param name="type">HandleRouting type</param>
		/// <returns>true/false</returns>
		private bool OnCtrlBreak(CtrlTypes type)
		{
			_worker.OnStop();
			// Returning true tells the system the signal was handled, so further handlers are not
			// called for it.
			return true;
		}

		#endregion // End Function OnCtrlBreak
	} // End Class WinConsole
} // End Namespace Zentavio.Core
