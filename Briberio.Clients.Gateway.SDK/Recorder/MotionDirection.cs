namespace Briberio.Clients.Gateway.SDK.Recorder
{
	/// <summary>
	/// Direction of camera movement
	/// </summary>
	public enum MotionDirection : int
	{

		/// <summary>
		/// Left
		/// </summary>
		Left = 0,

		/// <summary>
		/// Right
		/// </summary>
		Right = 1,

		/// <summary>
		/// Up
		/// </summary>
		Up = 2,

		/// <summary>
		/// Down
		/// </summary>
		Down = 3,

		/// <summary>
		/// Up left
		/// </summary>
		Upleft = 4,

		/// <summary>
		/// Up right
		/// </summary>
		Upright = 5,

		/// <summary>
		/// Down left
		/// </summary>
		Downleft = 6,

		/// <summary>
		/// Down right
		/// </summary>
		Downright = 7
	}
}
