namespace Briberio.Clients.Gateway.SDK.Core
{
	/// <summary>
	/// Status of a user to indicate whether login was succesful or not.
	/// </summary>
	public enum UserStatus : int
	{
		/// <summary>
		/// The user has been desconnected.
		/// </summary>
		KickedOut = 0,


		/// <summary>
		/// Login was succesful
		/// </summary>
		LoggedIn = 1,

		/// <summary>
		/// Logout was succesful
		/// </summary>
		LoggedOut = 2,

		/// <summary>
		/// Login failed.
		/// </summary>
		LogOnError = 3
	}

}
