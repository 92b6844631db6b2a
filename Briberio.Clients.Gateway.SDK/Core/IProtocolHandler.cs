using System.Collections.Generic;

namespace Briberio.Clients.Gateway.SDK.Core
{
	/// <summary>
	/// Contains the methods for managing a protocol
	/// </summary>
	public interface IProtocolHandler
	{
		//--------------------------------------------------------------
		//	BuildMessage()
		//--------------------------------------------------------------
        /// <summary>
        /// Builds a message from incoming data
        /// </summary>
        /// <param name="aMessage">Message from which to build</param>
        /// <returns>A sequential collection of packets</returns>
		Queue<Packet> BuildMessage(Message aMessage);	

		//--------------------------------------------------------------
		//	ParseHeaders()
		//--------------------------------------------------------------
		System.Collections.Specialized.StringDictionary ParseHeaders(byte[] aHeaders, int aIndex, int aCount);
	}
}
