namespace Briberio.Clients.Gateway.SDK.Recorder
{
	/// <summary>
	/// Speed of camera movement
	/// </summary>
	public enum MotionSpeed : int
	{
		/// <summary>
		/// Slow
		/// </summary>
		Slow = 0,

		/// <summary>
		/// Medium 
		/// </summary>
		Medium = 1,

		/// <summary>
		/// Fast
		/// </summary>
		Fast = 2
	}
}
