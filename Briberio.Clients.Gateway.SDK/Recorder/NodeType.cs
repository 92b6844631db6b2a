namespace Briberio.Clients.Gateway.SDK.Recorder
{
	/// <summary>
	/// Node types defined in the server's SDK
	/// </summary>
	public enum NodeType : int
	{
		/// <summary>
		/// Site node
		/// </summary>
		Site = 0,

		/// <summary>
		/// Camera node 
		/// </summary>
		Camera = 1,

		/// <summary>
		/// PTZ enabled camera node
		/// </summary>
		PtzCamera = 2,

		/// <summary>
		/// Digital input node
		/// </summary>
		DigitalInput = 3,
		
		/// <summary>
		/// Digital output node
		/// </summary>
		DigitalOutput = 4
	}
}
