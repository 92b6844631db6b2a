namespace Briberio.Clients.Gateway.SDK.Core
{
	/// <summary>
	/// Status of a message
	/// </summary>
	public enum MessageStatus : int
	{
		/// <summary>
		/// Message processing should continue
		/// </summary>
		Continue = 0,

		/// <summary>
		/// Disconnect
		/// </summary>
		Disconnect = 1
	}
}
