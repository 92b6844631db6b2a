namespace Zentavio.Core
{
	/// <summary>
	///     The work a WinConsole hosts: prepared by Init, started by OnStart and stopped by OnStop
	///     when the console is told to end.
	/// </summary>
	public interface IWorker
	{
		void Init();

		void OnStart();

		void OnStop();
	}
}
