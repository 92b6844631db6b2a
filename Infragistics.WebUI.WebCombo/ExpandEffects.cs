namespace Infragistics.WebUI.WebCombo
{
    using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Dropdown expand effects that are used in UltraWebCombo
	/// </summary>
	public class ExpandEffects : IStateManager
	{
		/// <summary>
		/// Remembers a TrackViewState call that comes before the bag exists, so a bag created later
		/// still starts tracking.
		/// </summary>
		private bool _isTrackingViewState;
		private StateBag _viewState;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		public ExpandEffects()
		{
		}

		/// <summary>
		/// Use the Type property to specify an expand effect for your combo dropdown.
		/// </summary>
		[LocalizedDescription("LD_ExpandEffects_P_Type")]		
		[NotifyParentProperty(true)]
		[DefaultValue(ExpandEffectType.NotSet)]
		public ExpandEffectType Type
		{
			get
			{
				// Absent keys fall back to the declared defaults, so values never set are not
				// written into view state.
				object type = this.ViewState["Type"];

				if ( type == null )	return ExpandEffectType.NotSet;

				return (ExpandEffectType)type;
			}
			set
			{
				// Written while tracking, the value is marked dirty and saved. Written before
				// tracking, it is lost after postback unless it comes again from markup.
				this.ViewState["Type"] = value;
			}
		}
		/// <summary>
		/// Use the Duration property to specify the duration of Expand Effects used in displaying combo dropdowns.
		/// </summary>
		[LocalizedDescription("LD_ExpandEffects_P_Duration")]
		[NotifyParentProperty(true)]
		[DefaultValue(300)]
		public int Duration
		{
			get
			{
				object duration = this.ViewState["Duration"];

				// 300 matches the DefaultValue attribute. Keep the two the same so the designer
				// does not persist the default.
				if ( duration == null )	return 300;

				return (int)duration;
			}
			set
			{
				this.ViewState["Duration"] = value;
			}
		}

		/// <summary>
		/// Use the Opacity property to specify the opacity value of dropdown when Expand Effects is applied
		/// </summary>
		[LocalizedDescription("LD_ExpandEffects_P_Opacity")]
		[NotifyParentProperty(true)]
		[DefaultValue(100)]
		public int Opacity
		{
			get
			{
				object	opacity = this.ViewState["Opacity"];

				// 100 matches the DefaultValue attribute and so is written to neither markup nor
				// view state when unchanged.
				if (opacity == null) return 100;

				return (int)opacity;
			}
			set
			{
				this.ViewState["Opacity"] = value;
			}
		}

		/// <summary>
		/// Use the ShadowColor property to specify the color of Dropdown Effects shadow.
		/// When shadow color is specified, UltraWebCombo expands dropdown with shadow.
		/// </summary>
		[LocalizedDescription("LD_ExpandEffects_P_ShadowColor")]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color ShadowColor
		{
			get
			{
				object shadowColor = this.ViewState["ShadowColor"];

				// With no stored value the getter returns an empty color, so no shadow is drawn.
				if ( shadowColor == null ) return System.Drawing.Color.Empty;

				return (Color)shadowColor;
			}
			set
			{
				this.ViewState["ShadowColor"] = value;
			}
		}

		/// <summary>
		/// Use the ShadowWidth property to specify the shadow width of Expand Effects when displaying dropdowns.
		/// </summary>
		[LocalizedDescription("LD_ExpandEffects_P_ShadowWidth")]
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		public int ShadowWidth
		{
			get
			{
				object width = this.ViewState["ShadowWidth"];

				// 0 is the default width.
				if ( width == null ) return 0;

				return (int)width;
			}
			set
			{
				this.ViewState["ShadowWidth"] = value;
			}
		}
		/// <summary>
		/// Overridden to return an empty string.
		/// </summary>
		public override string ToString()
		{
			return "";
		}


		[Browsable		  (false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				// Created on first use, so an untouched instance carries no state and
				// SaveViewState returns null.
				if (this._viewState == null)
				{
					// False makes the bag's keys case-sensitive, so every accessor must use the
					// exact key spelling.
					this._viewState = new StateBag(false);
					
					// A bag created after tracking began must track too. Otherwise changes made
					// later would not be saved.
					if (this._isTrackingViewState)
					{
                        ((IStateManager)this._viewState).TrackViewState();
					}
				}

				return this._viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
		}
		void IStateManager.LoadViewState(object savedState)
		{
			// A null saved state means nothing was saved, so the bag is not created just to load
			// nothing.
			if (savedState != null)
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);
			}
		}
		object IStateManager.SaveViewState()
		{
			if (this._viewState != null)
			{
				// Null here tells the page that this object adds nothing to view state.
				return ((IStateManager)this._viewState).SaveViewState();
			}
			return null;
		}
		void IStateManager.TrackViewState()
		{
			this._isTrackingViewState = true;
			// When the bag does not exist yet, the flag alone is set and the ViewState getter
			// applies it on creation.
			if (this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}
	}
}
