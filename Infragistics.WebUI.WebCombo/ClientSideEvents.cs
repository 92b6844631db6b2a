/*
 * Holds the client-side event handler text for the combo as strings in a lazily created StateBag,
 * and takes part in ASP.NET view state through an explicit IStateManager implementation. Each
 * event property reads and writes one StateBag key with the same name, and returns an empty string
 * when nothing is stored. Tracking is recorded in a flag, and it reaches the bag whether the bag
 * is created before or after TrackViewState runs, so values set after tracking starts are saved
 * either way. The bag comes into existence on the first use of the ViewState property, even for a
 * read. Until then, SaveViewState has nothing to persist.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebCombo
{
	public class ClientSideEvents : IStateManager
	{
		const string ClientSideEventEditor="Infragistics.WebUI.Design.ClientSideEventEditor, " + AssemblyRef.Design;

		public ClientSideEvents()
		{
		}

		private bool _isTrackingViewState = false;
		private StateBag _viewState;

		/// <summary>
		/// Gets the view state of this instance.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					// Passing false makes key lookups case-sensitive, so the key strings used by
					// the properties must match exactly.
					_viewState = new StateBag(false);
					// If TrackViewState has already run, a bag created afterwards must start
					// tracking at once. Otherwise later changes would not be marked dirty and
					// SaveViewState would leave them out.
					if (_isTrackingViewState)
					{
						((IStateManager)_viewState).TrackViewState();
					}
				}
				return _viewState;
			}
		}

		/// <summary>
		/// Gets a value that indicates whether the server control is tracking its view state changes.
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		/// <summary>
		/// Restores the server control's previously saved view state.
		/// </summary>
		/// <param name="savedState">An Object that represents the control state to restore.</param>
		void IStateManager.LoadViewState(object savedState)
		{
			// A null saved state skips the ViewState property, so no empty bag is created just to
			// load nothing.
			if (savedState != null)
			{
				((IStateManager)ViewState).LoadViewState(savedState);
			}
		}

		/// <summary>
		/// Saves changes to the view state for the server control.
		/// </summary>
		/// <returns>The server control's current view state. If there is no view state associated with the control, this method returns null.</returns>
		object IStateManager.SaveViewState()
		{
			// Reads the field rather than the ViewState property, so saving never creates a bag. A
			// null result means nothing is persisted for this object.
			return _viewState == null ? null : ((IStateManager)_viewState).SaveViewState();
		}

		/// <summary>
		/// Marks the starting point to begin tracking and saving changes to the control as part of the control's view state.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			// The flag is set first so that a bag created later by the ViewState getter also
			// begins tracking.
			_isTrackingViewState = true;

			// A bag that already exists is switched to tracking here, because its getter will not
			// do it again.
			if (_viewState != null)
			{
				((IStateManager)_viewState).TrackViewState();
			}
		}
		/// <summary>
		/// The ClientSideEventArguments string is "webComboId" for every event here except
		/// EditKeyDown and EditKeyUp, which also list newValue and keyCode.
		/// </summary>
		[LocalizedDescription("LD_ClientSideEvents_P_InitializeCombo")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string InitializeCombo
		{
			set { ViewState["InitializeCombo"] = value; }
			get
			{
				object value = ViewState["InitializeCombo"];
				// A key that was never set reads as null and is returned as "", which matches the
				// DefaultValue and keeps null away from callers.
				if(value==null) return "";
				// The cast holds because only this property's string setter writes this key.
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string BeforeDropDown
		{
			set { ViewState["BeforeDropDown"] = value; }
			get
			{
				object value = ViewState["BeforeDropDown"];
				if(value==null) return "";
				return (string)value;
			}
		}

		[LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterDropDown
		{
			set { ViewState["AfterDropDown"] = value; }
			get
			{
				object value = ViewState["AfterDropDown"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string BeforeCloseUp
		{
			set { ViewState["BeforeCloseUp"] = value; }
			get
			{
				object value = ViewState["BeforeCloseUp"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterCloseUp
		{
			set { ViewState["AfterCloseUp"] = value; }
			get
			{
				object value = ViewState["AfterCloseUp"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_AfterSelectChange")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterSelectChange
		{
			set { ViewState["AfterSelectChange"] = value; }
			get
			{
				object value = ViewState["AfterSelectChange"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown")
		,ClientSideEventArguments("webComboId,newValue,keyCode")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string EditKeyDown
		{
			set { ViewState["EditKeyDown"] = value; }
			get
			{
				object value = ViewState["EditKeyDown"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp")
		,ClientSideEventArguments("webComboId,newValue,keyCode")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string EditKeyUp
		{
			set { ViewState["EditKeyUp"] = value; }
			get
			{
				object value = ViewState["EditKeyUp"];
				if(value==null) return "";
				return (string)value;
			}
		}
		[LocalizedDescription("LD_ClientSideEvents_P_BeforeSelectChange")
		,ClientSideEventArguments("webComboId")
		, DefaultValue("")
		, NotifyParentProperty(true)
		, Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string BeforeSelectChange
		{
			set { ViewState["BeforeSelectChange"] = value; }
			get
			{
				object value = ViewState["BeforeSelectChange"];
				if(value==null) return "";
				return (string)value;
			}
		}




		/// <summary>
		/// Returns an empty string instead of the default type name whenever the object is turned
		/// into text.
		/// </summary>
		public override string ToString()
		{
			return "";
		}
	}
}
