namespace Briberio.Clients.Gateway.SDK.Events
{
	/// <summary>
	/// Types of PTZ events that can be requested.
	/// </summary>
	public enum PtzEventType : int
	{
		/// <summary>
		/// Report the PTZ preset information once.
		/// </summary>
		PresetReceived = 0,

		/// <summary>
		/// Report the PTZ program information once.
		/// </summary>
		ProgramReceived = 1,

		/// <summary>
		/// Report changes in the PTZ engine status starting from the time of the request.
		/// </summary>
		StatusChanged = 2
	}
}
