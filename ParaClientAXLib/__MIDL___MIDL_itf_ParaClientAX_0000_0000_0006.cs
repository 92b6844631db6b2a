namespace ParaClientAXLib {
	
	
	/// <summary>
	/// Values are fixed integers shared with the COM component, so each member must keep its
	/// number; renumbering or reordering would make the server answer a different query than the
	/// one asked.
	/// </summary>
	public enum __MIDL___MIDL_itf_ParaClientAX_0000_0000_0006 {
		
		/// <summary>
		///QFNone = 0
		///</summary>
		QFNone = 0,
		
		/// <summary>
		///QFDivisions = 1
		///</summary>
		QFDivisions = 1,
		
		/// <summary>
		///QFOwnDetectorPoints = 2
		///</summary>
		QFOwnDetectorPoints = 2,
		
		/// <summary>
		///QF3rdPartyDetectoryPoints = 3
		///</summary>
		QF3rdPartyDetectoryPoints = 3,
		
		/// <summary>
		///QFNumberOfOPCServers = 4
		///</summary>
		QFNumberOfOPCServers = 4,
		
		/// <summary>
		///QFNumberOfPanelsOnD6600Receivers = 5
		///</summary>
		QFNumberOfPanelsOnD6600Receivers = 5,
		
		/// <summary>
		///QFNumberOfGSeriesPanels = 6
		///</summary>
		QFNumberOfGSeriesPanels = 6,
		
		/// <summary>
		///QFNumberOfVIE_Cameras = 7
		///</summary>
		QFNumberOfVIE_Cameras = 7,
	}
}
