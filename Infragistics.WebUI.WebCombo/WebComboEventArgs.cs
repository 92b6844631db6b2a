namespace Infragistics.WebUI.WebCombo
{
    using System;

	/// <summary>
	/// EventArgs for dropdown opening and closing at browser, and for callbacks.
	/// </summary>
	public class WebComboEventArgs : System.EventArgs
	{
        /// <summary>
        /// Used by event subscriber. If set to true, the event is cancelled.
        /// </summary>
		private bool cancel;

		/// <summary>
		/// Set once at construction. No public setter exists, so subscribers cannot repoint the
		/// event to another combo.
		/// </summary>
		private WebCombo	_combo;

        /// <summary>
        /// If this flag is set to true, it cancels further event processing
        /// </summary>
		public virtual bool	Cancel
		{
			// Starts false. The combo reads this back after raising the event to decide whether to
			// go on.
			get { return this.cancel; }
			set { this.cancel = value; }
		}

		/// <summary>
		/// Gets the reference to the WebCombo object on which this event occurred.
		/// </summary>
		public WebCombo		Combo
		{
			get { return _combo; }
		}

		internal WebComboEventArgs(WebCombo combo)
		{
			_combo	= combo;
		}
	}
}
