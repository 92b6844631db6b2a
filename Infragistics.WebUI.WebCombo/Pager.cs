namespace Infragistics.WebUI.WebCombo
{
    using System.Text;
    using System.Data;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

	using Infragistics.WebUI.UltraWebGrid;
    using ig_shared = Infragistics.WebUI.Shared;

	/// <summary>
	/// Lets you control the display and navigation options for an <see cref="Infragistics.WebUI.WebCombo.WebCombo"/>. 
	/// A combo Pager object’s members specify options such as navigation between pages, cell spacing and padding and 
	/// whether custom html is used for display instead of the Infragistics default format (if any). 
    /// 
    /// <p class="body">
    /// <b>WebCombo and Combo.Pager.</b> While combo supports the inherited 
    /// <see cref="Pager.AllowPaging"/> property, the Pager cannot be created to disable this value. 
    /// If <see cref="Pager.AllowPaging"/> is to false, the server side control's <b>EnableXmlHTTP</b> 
    /// property will be ignored (set to false) and the combo dropdown list script will be 
    /// synchronous. This means that all items are sent to the client up front. 
    /// <p class="code">combo.Pager.AllowPaging = false;</p>
    /// <p class="body">From a user's perspective, paging is still available since paging 
    /// occurs client side. There can be times, however, where it might be necessary to prevent it. 
    /// For example, using the combo to display 10,000 products in the dropdown list can make the 
    /// combo inaccessable. From a different perspective, a small dataset might not need paging.</p>
    /// </p>
	/// </summary>
	public class Pager : Infragistics.WebUI.UltraWebGrid.Pager
	{
		/// <summary>
		/// Null until Combo is set. While null, AllowPaging always reads false.
		/// </summary>
		private WebCombo combo;

		/// <summary>
		/// Initializes a new instance of the <see cref="Pager"/> class.
		/// </summary>
		public Pager() 
		{		
		}

		/// <summary>
		/// Gets the UltraWebGridLayout to use as the parent for this Pager instance.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebCombo Combo
		{
			get
			{
				return this.combo;
			}
			set
			{
				this.combo = value;
				if (this.combo != null)
				{
					// Attaches the pager to the combo's grid layout, so the base pager acts on the
					// grid the combo renders.
					this.Lo = combo.rp.grid.DisplayLayout;
				}
			}
		}

		/// <summary>
		/// Determines whether this UltraWebGrid should support paging (i.e. should page its data elements).
		/// </summary>
		public override bool AllowPaging
		{
			get
			{
				// Paging needs XmlHTTP. Without a combo, or with EnableXmlHTTP off, paging reads
				// false whatever value was stored.
				if ( combo == null || !combo.EnableXmlHTTP )
					return false;

				return base.AllowPaging;
			}
			set
			{
				// Only at design time is switching paging on with XmlHTTP off confirmed by the
				// user, because paging would otherwise read as false.
				if (Combo != null && Combo.IsDesign && !Combo.EnableXmlHTTP && value == true)
				{
					if (Infragistics.WebUI.Shared.MessageBox.Show
						(SR.GetString("MB_AllowSetProperty_Warning"),
						 SR.GetString("MBWebCombo"), Infragistics.WebUI.Shared.MessageBoxButtons.YesNo, Infragistics.WebUI.Shared.MessageBoxIcon.Warning)
						== Infragistics.WebUI.Shared.DialogResult.Yes)
					{
						// EnableXmlHTTP is set before the base value, so the getter will report
						// the new paging value.
						Combo.EnableXmlHTTP = true;
						base.AllowPaging = value;
						// Tells the designer that EnableXmlHTTP changed, so the changed setting is
						// persisted to markup.
						Combo.RaiseComponentChanged(TypeDescriptor.GetProperties(Combo)["EnableXmlHTTP"], false, true);
					}

					// When the user declines, nothing is changed and the stored paging value stays
					// as it was.
					return;
				}
				
				// Outside design time, or when XmlHTTP is already on, the value is stored
				// directly. The getter still returns false until XmlHTTP is enabled.
				base.AllowPaging = value;

				// Turning paging on moves Suggest type-ahead to Extended.
				if (value && Combo != null && Combo.ComboTypeAhead == TypeAhead.Suggest)
				{
					Combo.ComboTypeAhead = TypeAhead.Extended;
					// Reports the type-ahead change to the designer with its old and new values so
					// that it is persisted.
					Combo.RaiseComponentChanged(TypeDescriptor.GetProperties(Combo)["ComboTypeAhead"], Infragistics.WebUI.WebCombo.TypeAhead.Suggest, Infragistics.WebUI.WebCombo.TypeAhead.Extended);
				}

			}
		}
		
	}
}
