namespace Briberio.Clients.Gateway.SDK.Core
{
	/// <summary>
	/// A message of the protocol, from which packets are built.
	/// </summary>
	public class Message
	{
	}
}
