namespace Briberio.Clients.Gateway.SDK.Core
{
	/// <summary>
	/// One packet of a message as the protocol sends it.
	/// </summary>
	public class Packet
	{
	}
}
